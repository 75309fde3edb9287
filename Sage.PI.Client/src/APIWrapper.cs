using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.PI.Client.Controllers;
using Sage.PI.Client.Extensions;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Implementations;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Account;
using Sage.PI.Client.Models.Company;
using Sage.PI.Client.Models.Customer;
using Sage.PI.Client.Models.Instruction;
using Sage.PI.Client.Models.Integration;
using Sage.PI.Client.Models.Mandate;
using Sage.PI.Client.Models.Origin;
using Sage.PI.Client.Models.Payment;
using Sage.PI.Client.Models.Settlement;
using Sage.PI.Client.Models.Time;

namespace Sage.PI.Client
{
    /// <summary>
    /// This is a thin facade over one controller per service area. Each public method awaits one
    /// controller call or one query builder and returns the result unchanged. Exceptions from the
    /// controllers are not caught here and reach the caller.
    /// </summary>
    public class APIWrapper : IAPIWrapper
    {
        #region Controllers
        
        /// <summary>
        /// All eight controllers are built from the same request wrapper, serializer and logger.
        /// That means the account, company, base endpoint and signing key given to the constructor
        /// apply to every call made through this instance.
        /// </summary>
        private readonly AccountController _accountController;
        private readonly CompanyController _companyController;
        private readonly IntegrationController _integrationController;
        private readonly MandateController _mandateController;
        private readonly PaymentController _paymentController;
        private readonly CustomerController _customerController;
        private readonly SettlementController _settlementController;
        private readonly TimeController _timeController;
        #endregion
        /// <summary>
        /// APIWrapper constructor for Integration Partners using a single account
        /// This constructor will use an accountId of null. You should switch to the constructor with an accountId if you use more than one account in the future.
        /// </summary>
        /// <param name="baseEndpoint">Base URL of Payments Intelligence services</param>
        /// <param name="applicationName">Name of POS application</param>
        /// <param name="applicationVersion">Version string of POS application</param>
        /// <param name="machineId">A (unique?) machine identifier</param>
        /// <param name="userName">Username of logged in POS user</param>
        /// <param name="signingKeyProvider">Reference to a provider class which can retrieve a key for signing request</param>
        /// <param name="logger">reference to the logging class which handles all logging</param>
        /// <param name="companyContext">Base64 encoded string that specifies the company context</param>
        public APIWrapper(string baseEndpoint, string applicationName, string applicationVersion, string machineId,
            string userName, ISigningKeyProvider signingKeyProvider, ILogger logger, string companyContext = null)
            : this(null, null, baseEndpoint, applicationName, applicationVersion, machineId,
                userName, signingKeyProvider, logger, companyContext)
        {
        }

        /// <summary>
        /// APIWrapper constructor for Integration Partners using multiple accounts
        /// </summary>
        /// <param name="accountId">Account ID for identifying a PI account</param>
        /// <param name="baseEndpoint">Base URL of Payments Intelligence services</param>
        /// <param name="applicationName">Name of POS application</param>
        /// <param name="applicationVersion">Version string of POS application</param>
        /// <param name="machineId">A (unique?) machine identifier</param>
        /// <param name="userName">Username of logged in POS user</param>
        /// <param name="signingKeyProvider">Reference to a provider class which can retrieve a key for signing request</param>
        /// <param name="logger">reference to the logging class which handles all logging</param>
        /// <param name="companyContext">Base64 encoded string that specifies the company context</param>
        public APIWrapper(string accountId, string baseEndpoint, string applicationName, string applicationVersion, string machineId,
            string userName, ISigningKeyProvider signingKeyProvider, ILogger logger, string companyContext = null)
            : this(accountId, null, baseEndpoint, applicationName, applicationVersion, machineId, 
                userName, signingKeyProvider, logger, companyContext)
        {
        }

        /// <summary>
        /// APIWrapper constructor for Parner Partners
        /// </summary>
        /// <param name="accountId">Account ID for identifying a PI account</param>
        /// <param name="companyId">Company ID</param>
        /// <param name="baseEndpoint">Base URL of Payments Intelligence services</param>
        /// <param name="applicationName">Name of POS application</param>
        /// <param name="applicationVersion">Version string of POS application</param>
        /// <param name="machineId">A (unique?) machine identifier</param>
        /// <param name="userName">Username of logged in POS user</param>
        /// <param name="signingKeyProvider">Reference to a provider class which can retrieve a key for signing request</param>
        /// <param name="logger">reference to the logging class which handles all logging</param>
        /// <param name="companyContext">Base64 encoded string that specifies the company context</param>
        public APIWrapper(string accountId, string companyId, string baseEndpoint, string applicationName, string applicationVersion, string machineId,
            string userName, ISigningKeyProvider signingKeyProvider, ILogger logger, string companyContext = null)
            : this(new HttpClientRequestWrapper(accountId, companyId, baseEndpoint, applicationName, applicationVersion,
                    machineId, userName, signingKeyProvider, new JsonConvertSerializationWrapper(), logger, companyContext),
                new JsonConvertSerializationWrapper(), logger)
        {
            // These checks run only after the chained constructor has already built the
            // HttpClientRequestWrapper, so a bad argument can reach that wrapper before it is
            // rejected here. The first argument to ThrowIfNull is the condition that must hold, so
            // it is true when the value is valid. An empty string is rejected here just as null
            // is. machineId, userName, accountId, companyId and companyContext are not checked, so
            // null reaches the request wrapper unchanged.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(baseEndpoint), nameof(baseEndpoint));
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(applicationName), nameof(applicationName));
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(applicationVersion), nameof(applicationVersion));
            // Only the key provider is checked among the object arguments. A null logger is passed
            // on as it is.
            ArgNotNullPrecondition.ThrowIfNull(signingKeyProvider != null, nameof(signingKeyProvider));
        }

        /// <summary>
        /// Main constructor for testing purposes ONLY!
        /// </summary>
        /// <param name="requestWrapper">Reference to the IRequestWrapper which handles the actual requests</param>
        /// <param name="serializationWrapper">Reference to the IJsonSerializationWrapper which handles the serialization and deserialization of JSON</param>
        /// <param name="logger">Reference to the ILogger</param>
        public APIWrapper(IRequestWrapper requestWrapper, IJsonSerializationWrapper serializationWrapper, ILogger logger)
        {
            // The public constructors build the request wrapper and the controllers' serializer as
            // two separate JsonConvertSerializationWrapper instances. Only this constructor lets
            // one shared instance be injected.
            _accountController = new AccountController(requestWrapper, serializationWrapper, logger);
            _companyController = new CompanyController(requestWrapper, serializationWrapper, logger);
            _integrationController = new IntegrationController(requestWrapper, serializationWrapper, logger);
            _mandateController = new MandateController(requestWrapper, serializationWrapper, logger);
            _paymentController = new PaymentController(requestWrapper, serializationWrapper, logger);
            _customerController = new CustomerController(requestWrapper, serializationWrapper, logger);
            _settlementController = new SettlementController(requestWrapper, serializationWrapper, logger);
            _timeController = new TimeController(requestWrapper, serializationWrapper, logger);
        }

        #region Methods

        #region Account Controller

        /// <summary>
        /// The POST Account API creates a new account under the distributor bureau account you belong to.
        /// </summary>         
        /// <example>
        /// endpoint: POST /account/v1/account
        /// payload:
        /// {
        ///		"merchantNumber": "12345",
        ///		"merchantName": "Green and Co",
        ///		"merchantCompanyNumber": null,
        ///		"merchantVatNumber": null,
        ///		"primaryContactTitle": "Mr",
        ///		"address": {
        ///			"buildingNumber": "1",
        ///			"buildingName": "Green",
        ///			"street": "Smith Street",
        ///			"suburb": "Collingwood",
        ///			"state": "Queensland",
        ///			"postCode": "4000",
        ///			"country": "AU"
        ///		}
        ///	}			
        /// </example>  
        /// <param name="account">A reference to the AccountRequest object that will be passed in the body of the request.</param>
        /// <returns name="response" type="Task<AccountCreationResponse>">Returns a reference to the account that has been created</returns>
        public async Task<AccountCreationResponse> PostAccount(AccountRequest account)
        {            
            // The account request goes to the controller as given, with no null check at this
            // level.
            var response = await _accountController.PostAccount(account);

            return response;
        }

        /// <summary>
        /// The Get Account API gets the account details for a given sageSerialNumber and sageAccountNumber pair or accountId.
        /// </summary>          
        /// <param name="sageSerialNumber">Bureau Serial Number that will be returned by the method in the AccountResponse object</param>
        /// <param name="sageAccountNumber">Account for which to get the details</param>
        /// <returns name="response" type="Task<AccountResponse>">Returns a reference to the account with the specified sageSerialNumber and sageAccountNumber</returns>
        public async Task<AccountResponse> GetAccount(string sageSerialNumber, string sageAccountNumber)
        {            
            // Both identifiers are passed as given. Any validation of the pair happens in the
            // controller or the service.
            var response = await _accountController.GetAccount(sageSerialNumber, sageAccountNumber);

            return response;
        }

        /// <summary>
        /// DEPRECATED! Please Start using the safer method Manual Key Reset. The Reset Key API resets the signing key for the signing key identifier of an account. Requires the payment credentials (sageSerialNumber, sageAccountNumber)
        /// </summary>        
        /// <example>
        /// endpoint: POST /account/v1/account/resetKey
        /// </example>   
        /// <param name="resetKeyByAccountIdInstructionRequest">Valid body of the request containing the identifiers that will be used to reset the account keys</param>
        /// <returns name="response" type="Task<ResetKeyInstructionResponse>">Returns a reference to the account key reset instruction</returns>
        [Obsolete("This method is deprecated and will be removed in the future. Please start using the more secure method ManualKeyReset.")]
        public async Task<ResetKeyInstructionResponse> ResetSigningKey(ResetKeyByAccountIdInstructionRequest
            resetKeyByAccountIdInstructionRequest)
        {
            // This overload and the one taking a serial-number request both call ResetSigningKey
            // on the controller. The request type chooses the overload, so passing null needs a
            // cast to pick one.
            var response = await _accountController.ResetSigningKey(resetKeyByAccountIdInstructionRequest);

            return response;
        }

        /// <summary>
        /// The Manual Key Reset API resets the signing key for the signing key identifier of an account.Requires manual entry of a secondary account number on the terminal.
        /// </summary>
        /// <example>
        /// endpoint: POST /account/v1/account/manualKeyReset
        /// </example>
        /// <param name="manualKeyResetByAccountIdInstructionRequest">Valid body of the request containing the identifiers that will be used to reset the account keys</param>
        /// <returns name="response" type="Task<ManualKeyResetInstructionResponse>">Returns a reference to the manual account key reset instruction</returns>
        public async Task<ManualKeyResetInstructionResponse> ManualKeyReset(ManualKeyResetByAccountIdInstructionRequest
            manualKeyResetByAccountIdInstructionRequest)
        {
            // The overload is chosen by the request type, as with ResetSigningKey, so a null
            // argument needs a cast.
            var response = await _accountController.ManualKeyReset(manualKeyResetByAccountIdInstructionRequest);

            return response;
        }

        /// <summary>
        ///  DEPRECATED! Please Start using the safer method Manual Key Reset. Reset Key API resets the signing key for the signing key identifier of an account. This method allows you to reset the key with Sage Serial Number directly rather than having to look up by account first.
        /// </summary>
        /// <example>
        /// endpoint: POST /account/v1/account/resetKey
        /// </example>    
        /// <param name="resetKeyBySageSerialNumberInstructionRequest">Valid body of the request containing the identifiers that will be used to reset the account keys</param>
        /// <returns name="response" type="Task<ResetKeyInstructionResponse>">Returns a reference to the signing key reset instruction</returns>
        [Obsolete("This method is deprecated and will be removed in the future. Please start using the more secure method ManualKeyReset.")]
        public async Task<ResetKeyInstructionResponse> ResetSigningKey(
            ResetKeyBySageSerialNumberInstructionRequest resetKeyBySageSerialNumberInstructionRequest)
        {
            var response = await _accountController.ResetSigningKey(resetKeyBySageSerialNumberInstructionRequest);

            return response;
        }

        /// <summary>
        /// The Manual Key Reset API resets the signing key for the signing key identifier of an account. This method allows you to reset the key with Sage Serial Number directly rather than having to look up by account first. Requires manual entry of a secondary account number on the terminal.
        /// </summary>
        /// <example>
        /// endpoint: POST /account/v1/account/manualKeyReset
        /// </example>   
        /// <param name="manualKeyResetBySerialNumberInstructionRequest">Valid body of the request containing the identifiers that will be used to reset the account keys</param>
        /// <returns name="response" type="Task<ManualKeyResetInstructionResponse>">Returns a reference to the manual signing key reset instruction</returns>
        public async Task<ManualKeyResetInstructionResponse> ManualKeyReset(
             ManualKeyResetBySerialNumberInstructionRequest manualKeyResetBySerialNumberInstructionRequest)
        {
            var response = await _accountController.ManualKeyReset(manualKeyResetBySerialNumberInstructionRequest);

            return response;
        }

        /// <summary>
        /// The Get Signing Key API gets the key store to use in conjunction with the Apache Shiro CredentialsMatcher service.
        /// </summary>
        /// <returns name="response" type="Task<SigningKey>">Returns the key needed to sign an Onboarding request</returns>
        public async Task<SigningKey> GetSigningKey()
        {
            // This takes no arguments, so the key returned depends on the credentials the request
            // wrapper was built with.
            var response = await _accountController.GetSigningKey();

            return response;
        }

        #endregion

        #region Company Controller
        /// <summary>
        /// The POST Company API creates a new company at a point in time during account onboarding process.
        /// </summary>         
        /// <example>
        /// endpoint: POST /company/v1/company
        /// payload:
        ///	{
        ///		"companyName": "Green &amp; Co",
        ///		"legalEntityType": "PrivateCompany",
        ///		"abn": "12345678912",
        ///		"acn": "123456789",
        ///		"dateOfIncorporation": "2016-12-30T00:00:00Z",
        ///		"description": null,
        ///		"taxIdentifier": null,
        ///		"stateOfIncorporation": null,
        ///		"address": {
        ///			"buildingNumber": "2",
        ///			"buildingName": "Yellow",
        ///			"street": "Jones Street",
        ///			"suburb": "Rockhampton",
        ///			"state": "Queensland",
        ///			"postCode": "4700",
        ///			"country": "AU"
        ///		},
        ///		"customerCareEmailAddress": null,
        ///		"ultimateBeneficiaryOwners": [
        ///			{
        ///				"ubos": [
        ///					{
        ///						"id": 0,
        ///						"dateOfBirth": null,
        ///						"individual": {
        ///							"prefix": "Mr",
        ///							"middleName": null,
        ///							"dob": "1950-01-01"
        ///						},
        ///						"emailAddressAlt": null,
        ///						"address": [
        ///							{
        ///								"type": "Registered",
        ///								"address": {
        ///									"number": null,
        ///									"subNumber": null,
        ///									"street1": "5",
        ///									"street2": null,
        ///									"suburb": null,
        ///									"state": "QLD",
        ///									"postCode": "4000",
        ///									"country": "AU"
        ///								}
        ///							}
        ///						],
        ///						"countryResidence": "AU",
        ///						"countryCitizenship": "AU",
        ///						"pepInfo": {
        ///							"description": null,
        ///							"instanceRelationship": null,
        ///							"category": 0,
        ///							"periodEmployment": null
        ///						},
        ///						"completedSharePercentage": 30,
        ///						"typedSharePercentage": 30,
        ///						"role": "OWNER",
        ///						"title": "TEST",
        ///						"documentNumber": null
        ///					}
        ///				],
        ///				"declarationOfTruth": false
        ///			},
        ///			{
        ///				"ubos": [
        ///					{
        ///						"id": 0,
        ///						"dateOfBirth": null,
        ///						"individual": {
        ///							"prefix": "Mr",
        ///							"middleName": null,
        ///							"dob": "1850-01-01"
        ///						},
        ///						"emailAddressAlt": null,
        ///						"address": [
        ///							{
        ///								"type": "Registered",
        ///								"address": {
        ///									"number": null,
        ///									"subNumber": null,
        ///									"street1": "5",
        ///									"street2": null,
        ///									"suburb": null,
        ///									"state": "QLD",
        ///									"postCode": "4000",
        ///									"country": "AU"
        ///								}
        ///							}
        ///						],
        ///						"countryResidence": "AU",
        ///						"countryCitizenship": "AU",
        ///						"pepInfo": {
        ///							"description": null,
        ///							"instanceRelationship": null,
        ///							"category": 0,
        ///							"periodEmployment": null
        ///						},
        ///						"completedSharePercentage": 70,
        ///						"typedSharePercentage": 70,
        ///						"role": "OWNER",
        ///						"title": "TEST",
        ///						"documentNumber": null
        ///					}
        ///				],
        ///				"declarationOfTruth": false
        ///			}
        ///		],
        ///		"companyStatus": null,
        ///		"companyStatusHistory": [],
        ///		"merchantAccountProvided": false,
        ///		"financial": {
        ///			"averageCreditPurchase": "100",
        ///			"volumeAmexMonth": "1000",
        ///			"volumeDinersMonth": "1000",
        ///			"volumeDiscoverMonth": "1000",
        ///			"volumeMastercardMonth": "2000",
        ///			"volumeVisaMonth": "3000",
        ///			"annualCreditTurnover": "5000",
        ///			"annualTurnover": "10000",
        ///			"totalTurnover": "10000",
        ///			"estimateRefunds": "100",
        ///			"highestCreditTransaction": "10000",
        ///			"monthlyCreditTurnover": "10000"
        ///		},
        ///		"merchantBank": {
        ///			"bsb": "123456",
        ///			"accountNumber": "123456789",
        ///			"accountName": "Green &amp; Co",
        ///			"bankName": "Commonwealth Bank",
        ///			"bankBranchName": "Sydney South Branch",
        ///			"bankBranchAddress": {
        ///				"buildingNumber": "4",
        ///				"buildingName": "Red",
        ///				"street": "Smith Street",
        ///				"suburb": "Sydney",
        ///				"state": "NSW",
        ///				"postCode": "2000",
        ///				"country": "AU"
        ///			},
        ///			"advisedBankName": "StG",
        ///			"advisedBankAddress": {
        ///				"buildingNumber": "7",
        ///				"buildingName": null,
        ///				"street": "High Street",
        ///				"suburb": "Rockhampton",
        ///				"state": "QLD",
        ///				"postCode": "4700",
        ///				"country": "AU"
        ///			},
        ///			"correspondentBankName": "Correspond",
        ///			"correspondentBankAddress": {
        ///				"buildingNumber": null,
        ///				"buildingName": null,
        ///				"street": "Queen St",
        ///				"suburb": "Brisbane",
        ///				"state": "QLD",
        ///				"postCode": "4000",
        ///				"country": "AU"
        ///			},
        ///			"nominatedBankName": "Gold Bank",
        ///			"nominatedBankAddress": {
        ///				"buildingNumber": "5",
        ///				"buildingName": "Black",
        ///				"street": "Princes Highway",
        ///				"suburb": "Norwood",
        ///				"state": "SA",
        ///				"postCode": "5067",
        ///				"country": "AU"
        ///			}
        ///		},
        ///		"merchantContract": []
        ///	}
        /// </example>  
        /// <param name="company">A reference to the CompanyRequest object that will be passed in the body of the request.</param>
        /// <returns name="response" type="Task<CompanyResponse>">Returns a reference to the Company object that has been created</returns>
        public async Task<CompanyResponse> PostCompany(CompanyRequest company)
        {
            var response = await _companyController.PostCompany(company);

            return response;
        }

        /// <summary>
        /// The Get Company API gets the details of a particular Company.
        /// </summary>
        /// <param name="companyId">Represents the Company ID - This is the uniquely generated PI code</param>
        /// <returns name="response" type="Task<CompanyResponse>">Returns a reference to the Company object that has been created</returns>
        public async Task<CompanyResponse> GetCompany(string companyId)
        {
            // The companyId is passed as given, with no check for null or empty.
            CompanyResponse response = await _companyController.GetCompany(companyId);

            return response;
        }

        /// <summary>
        /// The Get Company By Sage CompanyId API gets the details of a particular CompanyId.
        /// </summary>
        /// <param name="sageCompanyId">Parent Company ID- This is the identifier which is passed as header for particular Product.
        /// Note- same sageCompanyId can used by multiple distributors and same distributor can uses multiple sageCompanyIds for different products</param>
        /// <returns name="response" type="Task<CompanyResponse>">Returns a reference to the Company object for a give sageCompanyID</returns>
        public async Task<CompanyResponse> GetCompanyBySageCompanyId(string sageCompanyId)
        {
            // The same sageCompanyId can map to different companies depending on the caller's
            // distributor, so the result depends on who signs the request.
            var response = await _companyController.GetCompanyBySageCompanyId(sageCompanyId);

            return response;
        }
        #endregion

        #region Integration Controller
        /// <summary>
        /// The Get Integration Setup API is used to return the package of data required to setup a specific POS partner's integration.
        /// </summary>         
        /// <example>
        /// endpoint: POST /integration/v1/setup
        /// payload:
        /// {
        ///		"applicationName": "Settlement Service",
        ///		"applicationVersion": "1.0",
        ///		"machineId": "AB:CD:EF",
        ///		"locationId": "12A213",
        ///		"posAccountReference": "123"
        ///	}
        /// </example>  
        /// <param name="integrationSetup">A reference to the IntegrationSetupRequest object that will be passed in the body of the request.</param>
        /// <returns name="response" type="Task<IntegrationSetupResponse>">Returns a reference to the instruction for the requested integration setup.</returns>
        public async Task<IntegrationSetupResponse> GetIntegrationSetup(IntegrationSetupRequest integrationSetup)
        {
            // Despite its name, this sends the setup request body to the controller, as the
            // example payload shows.
            var response = await _integrationController.GetIntegrationSetup(integrationSetup);

            return response;
        }
        #endregion

        #region Mandate Controller
        /// <summary>
        /// Allows the POS provider to get all the information related to a specific mandate
        /// </summary>        
        /// <param name="mandateId">The ID of the mandate for which to get the information</param>
        ///  /// <returns name="response" type="Task<MandateResponse>">Returns the mandate referenced by an Id</returns>
        public async Task<MandateResponse> GetMandate(string mandateId)
        {
            // The mandateId is passed unchanged. An empty or null value is not rejected here.
            var response = await _mandateController.GetMandate(mandateId);

            return response;
        }

        /// <summary>
        /// The POST Mandate API creates a mandate for an existing customer for a particular account.
        /// </summary>         
        /// <example>
        /// endpoint: POST /payment/v1/customers/{customerId}/mandate
        /// payload:
        /// {
        ///		"customerReference": "1377",
        ///		"companyId": null,
        ///		"posAccountReference" : "123"
        ///	}
        /// </example>   
        /// <param name="mandate">A reference to the MandateRequest object that will be passed in the body of the request.</param>
        /// <returns name="response" type="Task<MandateResponse>">Returns a reference to the mandate object that has been created.</returns>
        public async Task<MandateResponse> PostMandate(MandateRequest mandate)
        {
            var response = await _mandateController.PostMandate(mandate);

            return response;
        }

        /// <summary>
        /// The CANCEL Mandate API cancels a mandate that a POS provider wants to cancel.
        /// </summary>   
        /// <example>
        /// endpoint: POST /mandate/v1/{mandateId}/cancel
        /// </example>      
        /// <param name="mandateId">The ID for which to cancel the given mandate</param>
        ///  /// <returns name="response" type="Task<InstructionResponse>">Returns a reference to the cancel mandate instruction that has been created</returns>
        public async Task<InstructionResponse> CancelMandate(string mandateId)
        {
            // This returns an instruction response rather than the updated mandate.
            var response = await _mandateController.CancelMandate(mandateId);

            return response;
        }

        /// <summary>
        /// The SEND EMAIL API sends a confirmation email for given a mandate.
        /// </summary>       
        /// <example>
        /// endpoint: POST /mandate/v1/{mandateId}/email
        /// </example>
        /// <param name="mandateId">The ID for the mandate which needs a confirmation email</param> 
        ///  /// <returns name="response" type="Task<InstructionResponse>">Returns a reference to the send email instruction that has been created</returns>
        public async Task<InstructionResponse> SendMandateEmail(string mandateId)
        {
            // This returns an instruction response rather than the email result.
            var response = await _mandateController.SendMandateEmail(mandateId);

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates for a given customerId.
        /// </summary>
        /// <param name="customerId">Customer ID for filtering the mandates</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesByCustomerId(string customerId, int pageNumber = 0, int pageSize = 20)
        {
            // pageNumber is added only when it is above 0, and size only when it differs from 20,
            // so with the defaults only the filter key is sent. For example, (id, 0, 20) sends
            // customerId only, (id, 2, 20) adds pageNumber=2, and (id, 0, 50) adds size=50. A
            // negative page number is left out rather than sent. The integers go through ToString
            // and back through Convert.ToInt32 only so they can be tested by the predicate.
            var response = await QueryMandates(new Dictionary<string, string>
                {
                    { "customerId", customerId }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates for a given customer reference number and it requires a valid customer reference.
        /// </summary>
        /// <param name="customerReference">It should be a reference number for filtering the mandates</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesByCustomerReference(string customerReference, int pageNumber = 0, int pageSize = 20)
        {
            // The reference is sent as given, even when null or empty, because the collection
            // initializer adds it without a test. Paging follows the same rule: pageNumber is sent
            // only when above 0 and size only when not 20.
            var response = await QueryMandates(new Dictionary<string, string>
                {
                    { "customerReference", customerReference }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates for a given mandate status.
        /// </summary>
        /// <param name="status">Mandate status to be used to filter list of mandates</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesByMandateStatus(
            MandateStatus status, int pageNumber = 0, int pageSize = 20)
        {
            // The enum is sent by its member name, so renaming a MandateStatus member changes the
            // value the service receives.
            var response = await QueryMandates(new Dictionary<string, string>
                {
                    { "status", status.ToString() }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates after or at a given requestedDateSince.
        /// </summary>
        /// <param name="requestedDateSince">Filters records that have their requestedDate greater than requestedDateSince. The datetime is stored as ISO 8601 and UTC.</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesOnOrAfterRequestedDate(DateTime requestedDateSince, int pageNumber = 0, int pageSize = 20)
        {
            // ToUniversalTime treats a DateTime of Unspecified kind as local time. The "s" format
            // writes no offset, so the text is UTC only because of this conversion. For example,
            // 10:00 local at UTC+10 is sent as "...T00:00:00" with no zone suffix.
            var response = await QueryMandates(new Dictionary<string, string>
                {
                    { "requestedDateSince", requestedDateSince.ToUniversalTime().ToString("s") }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates for a given page number.
        /// </summary>
        /// <param name="pageNumber">The page number for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesByPageNumber(int pageNumber)
        {
            // Unlike the filtered variants, pageNumber is always sent here, even when it is 0 or
            // negative, and size is never sent.
            var response = await QueryMandates(new Dictionary<string, string>
                {
                    { "pageNumber", pageNumber.ToString() },
                });

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates for a given page number and size.
        /// </summary>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesByPageNumberAndSize(int pageNumber, int pageSize)
        {
            // Both values are sent as given, including 20 and 0, with no omission rule.
            var response = await QueryMandates(new Dictionary<string, string>
                {
                    { "pageNumber", pageNumber.ToString() },
                    { "size", pageSize.ToString() }
                });

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API queries for mandates from any combination of the filters below.
        /// </summary>
        /// <param name="customerId">Filters records by the Id of the related customer of this mandate</param>
        /// <param name="customerReference">Filters records by a reference for the related customer of the mandate. Does not support wildcards, please provide an exact match</param>
        /// <param name="status">Filters records by the status of the mandate</param>
        /// <param name="requestedDateSince">Filters records that have their requestedDate greater than requestedDateSince. The datetime is stored as ISO 8601 and UTC.</param>
        /// <param name="updatedDateSince">Filters records that have their updatedDate greater than updatedDateSince. The datetime is stored as ISO 8601 and UTC.</param>
        /// <param name="origin">Filters records by their call of origin off the API (API, BATCH, MIGRATION)</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandatesByAnyCombinedFilters(
            string customerId = null, string customerReference = null, MandateStatus? status = null,
            DateTime? requestedDateSince = null, DateTime? updatedDateSince = null, Origin? origin = null,
            int pageNumber = 0, int pageSize = 20)
        {
            // Each filter is added only when it has a non-empty value, so calling with no
            // arguments sends an empty dictionary. Nullable enums and dates become null first and
            // are then skipped by the same test. Paging keeps the rule of above 0 for pageNumber
            // and not 20 for size.
            var response = await QueryMandates(new Dictionary<string, string>()
                    .AddIfPredicate("customerId", customerId, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("customerReference", customerReference, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("status", status.HasValue ? status.Value.ToString() : null,
                        x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("requestedDateSince",
                        requestedDateSince.HasValue
                            ? requestedDateSince.Value.ToUniversalTime().ToString("s")
                            : null, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("updatedDateSince",
                        updatedDateSince.HasValue
                            ? updatedDateSince.Value.ToUniversalTime().ToString("s")
                            : null, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("origin",
                        origin.HasValue ? origin.Value.ToString() : null,
                        x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("pageNumber", pageNumber.ToString(),
                        x => Convert.ToInt32(x) > 0)
                    .AddIfPredicate("size", pageSize.ToString(),
                        x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Mandates API lets you get a summarised list of all the mandates you are permitted to access filtered by the query params provided.
        /// </summary>
        /// <param name="queryParams">All filters the user requires to query the record set by</param>     
        ///  /// <returns name="response" type="Task<MandateResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<MandateResponseCollection> QueryMandates(
            Dictionary<string, string> queryParams = null)
        {
            // A null dictionary is passed straight to the controller. This is the default when no
            // filters are given.
            var response = await _mandateController.QueryMandates(queryParams);

            return response;
        }

        #endregion

        #region Payment Controller
        /// <summary>
        /// The QUERY Payments API queries for payments for a given mandateId.
        /// </summary>
        /// <param name="mandateId">Mandate ID for filtering payments</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsByMandateId(string mandateId, int pageNumber = 0, int pageSize = 20)
        {
            // The mandateId is added unconditionally, including null. Paging is added only for
            // pageNumber above 0 and size not equal to 20.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "mandateId", mandateId }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given payment status.
        /// </summary>
        /// <param name="status">Payment status to be used to filter list of payments</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>  
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>  
        public async Task<PaymentResponseCollection> QueryPaymentsByPaymentStatus(
            PaymentStatus status, int pageNumber = 0, int pageSize = 20)
        {
            // The enum is sent by its member name through ToString.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "status", status.ToString() }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given page number.
        /// </summary>
        /// <param name="pageNumber">The page number for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsByPageNumber(int pageNumber)
        {
            // pageNumber is sent even when it is 0 or negative, and no size is sent.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "pageNumber", pageNumber.ToString() }
                });

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given page number and size.
        /// </summary>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param> 
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of mandates</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsByPageNumberAndSize(int pageNumber, int pageSize)
        {
            // Both values are sent exactly as given.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "pageNumber", pageNumber.ToString() },
                    { "size", pageSize.ToString() }
                });

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given invoice reference.
        /// </summary>
        /// <param name="invoiceReference">Invoice reference for filtering payments</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsByInvoiceReference(string invoiceReference, int pageNumber = 0, int pageSize = 20)
        {
            // The invoice reference is added unconditionally, including null or empty. Paging
            // follows the above-0 and not-20 rule.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "invoiceReference", invoiceReference }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given settlementId.
        /// </summary>
        /// <param name="settlementId">Settlement ID for filtering payments</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsBySettlementId(string settlementId, int pageNumber = 0, int pageSize = 20)
        {
            // The settlementId is added unconditionally. Paging follows the above-0 and not-20
            // rule.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "settlementId", settlementId }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given customerId.
        /// </summary>
        /// <param name="customerId">Customer ID for filtering payments</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>                
        public async Task<PaymentResponseCollection> QueryPaymentsByCustomerId(string customerId, int pageNumber = 0, int pageSize = 20)
        {
            // The customerId is added unconditionally. Paging follows the above-0 and not-20 rule.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "customerId", customerId }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given customerReference.
        /// </summary>
        /// <param name="customerReference">Customer reference for filtering payments</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>                
        public async Task<PaymentResponseCollection> QueryPaymentsByCustomerReference(string customerReference, int pageNumber = 0, int pageSize = 20)
        {
            // The customer reference is added unconditionally. Paging follows the above-0 and
            // not-20 rule.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "customerReference", customerReference }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments for a given created date.
        /// </summary>
        /// <param name="createdDateSince">Filters records for payments for a datePaymentCreated greater than createdDateSince. The datetime is stored as ISO 8601 and UTC</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>                    
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsOnOrAfterCreatedDate(DateTime createdDateSince, int pageNumber = 0, int pageSize = 20)
        {
            // The date is converted to UTC and written in the "s" format with no offset. A value
            // of Unspecified kind is taken as local time first.
            var response = await QueryPayments(new Dictionary<string, string>
                {
                    { "createdDateSince", createdDateSince.ToUniversalTime().ToString("s") }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API queries for payments from any combination of the filters below.
        /// </summary>
        /// <param name="mandateId">Filters records by the Id of the related mandate of this payment</param>
        /// <param name="customerId">Filters records by the id of the customer for which the payment relates to</param>
        /// <param name="customerReference">Filters records by a reference for the related customer of the payment. Does not support wildcards, please provide an exact match</param>
        /// <param name="status">Filters records by the status of the payment</param>
        /// <param name="invoiceReference">Filters records by the invoice related to the payment</param>
        /// <param name="createdDateSince">Filters records for payments for a datePaymentCreated greater than createdDateSince. The datetime is stored as ISO 8601 and UTC</param>
        /// <param name="updatedDateSince">Filters records that have their updatedDate greater than updatedDateSince. The datetime is stored as ISO 8601 and UTC.</param>
        /// <param name="settlementId">Filters records that have been related to a settlement id</param>
        /// <param name="origin">Filters records by their call of origin off the API (API, BATCH, MIGRATION)</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPaymentsByAnyCombinedFilters(
            string mandateId = null, string customerId = null, string customerReference = null,
            PaymentStatus? status = null, string invoiceReference = null,
            DateTime? createdDateSince = null, DateTime? updatedDateSince = null,
            string settlementId = null, Origin? origin = null, int pageNumber = 0, int pageSize = 20)
        {
            // Only non-empty filters are added, so an all-default call sends no keys at all. Dates
            // are converted to UTC before formatting, because the "s" output carries no zone.
            // Paging is sent only for pageNumber above 0 and size not equal to 20.
            var response = await QueryPayments(new Dictionary<string, string>()
                    .AddIfPredicate("mandateId", mandateId, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("customerId", customerId, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("customerReference", customerReference, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("status", status.HasValue ? status.Value.ToString() : null,
                        x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("invoiceReference", invoiceReference, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("createdDateSince",
                        createdDateSince.HasValue
                            ? createdDateSince.Value.ToUniversalTime().ToString("s")
                            : null, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("updatedDateSince",
                        updatedDateSince.HasValue
                            ? updatedDateSince.Value.ToUniversalTime().ToString("s")
                            : null, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("settlementId", settlementId, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("origin",
                        origin.HasValue ? origin.Value.ToString() : null,
                        x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("pageNumber", pageNumber.ToString(),
                        x => Convert.ToInt32(x) > 0)
                    .AddIfPredicate("size", pageSize.ToString(),
                        x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        /// The QUERY Payments API lets you get a summarised list of all the payments you are permitted to access filtered by the query params provided.
        /// </summary>
        /// <param name="queryParams">All filters the user requires to query the record set by</param>
        ///  /// <returns name="response" type="Task<PaymentResponseCollection>">Returns a paged collection of payments</returns>
        public async Task<PaymentResponseCollection> QueryPayments(
            Dictionary<string, string> queryParams = null)
        {
            // A null dictionary is passed straight to the controller.
            var response = await _paymentController.QueryPayments(queryParams);

            return response;
        }

        /// <summary>
        /// The GET PAYMENT API allows us to retrieve the indivdual details of any single payment by using it's paymentId.
        /// </summary>   
        /// <example>
        /// endpoint: GET /payment/v1/{paymentId}
        /// </example>
        /// <param name="paymentId">The ID for which to retrieve the payment details</param>
        ///  /// <returns name="response" type="Task<PaymentResponse>">Returns a reference to a single payment object</returns>
        public async Task<PaymentResponse> GetPayment(string paymentId)
        {
            // The paymentId is passed unchanged to the controller.
            var response = await _paymentController.GetPayment(paymentId);

            return response;
        }

        /// <summary>
        /// The POST PAYMENT API allows us to post a payment that will eventually be applied to an existing mandate.
        /// </summary>
        /// <example>
        /// endpoint: POST /payment/v1/payments
        /// payload:
        /// {
        ///		"invoiceReference": "12345-1356",
        ///		"businessAccountReference": null,
        ///		"currency": "AUD",
        ///		"dateOfPayment": "2016-12-25 00:00:00",
        ///		"mandateId": "93e34ec2-51be-4cdf-8280-7bdfc2408d51",
        ///		"note": "Happy Christmas",
        ///		"paymentAmount": 0.2,
        ///		"posAccountReference": "123"
        ///	}
        /// </example>
        /// <param name="payment">A reference to the PaymentRequest object that will be passed in the body of the request.</param>
        ///  /// <returns name="response" type="Task<PaymentResponse>">Returns a reference to the payment that has been posted</returns>
        public async Task<PaymentResponse> PostPayment(PaymentRequest payment)
        {
            var response = await _paymentController.PostPayment(payment);

            return response;
        }

        /// <summary>
        /// The CANCEL Payment API allows us to cancel a payment that has already been posted.
        /// </summary>
        /// <example>
        /// endpoint: POST /payment/v1/{paymentId}/cancel                 
        /// </example>
        /// <param name="paymentId">The ID for which to cancel the given payment</param>
        ///  /// <returns name="response" type="Task<InstructionResponse>">Returns a reference to the cancel payment instruction that has been created</returns>
        public async Task<InstructionResponse> CancelPayment(string paymentId)
        {
            // This returns an instruction response for the cancellation, not the updated payment.
            var response = await _paymentController.CancelPayment(paymentId);

            return response;
        }
        #endregion

        #region Customer Controller
        /// <summary>
        /// The GET Customer API allows you to get the details of a Customer.
        /// </summary>               
        /// <param name="customerId">The ID for the customer for which we want to retrieve the details</param>
        ///  /// <returns name="response" type="Task<CustomerResponse>">Returns a reference to the customer object</returns>
        public async Task<CustomerResponse> GetCustomer(string customerId)
        {
            var response = await _customerController.GetCustomer(customerId);

            return response;
        }

        /// <summary>
        /// The PATCH Customer API allows you to update a Customer's details
        /// </summary>
        /// <example>
        /// endpoint: PATCH /payment/v1/customers/{customerId}
        /// payload:
        ///	{
        ///		"addressCity": "Melbourne",
        ///		"addressFirstLine": "Level 18",
        ///		"addressPostCode": "3000",
        ///		"addressPreferenceCountryCode": "AU",
        ///		"addressPreferenceCurrency": "AUD",
        ///		"contactTitle": "Mrs",
        ///		"customerName": "Strawberry and Co"
        ///	}
        /// </example>   
        /// <param name="customerId">The ID for the customer for which we want to update the details</param>
        /// <param name="customerRequest">A reference to a CustomerRequest which contains the updates required to the Customer record</param>
        ///  /// <returns name="response" type="Task<CustomerResponse>">Returns a reference to the updated customer object</returns>
        public async Task<CustomerResponse> PatchCustomer(string customerId, CustomerRequest customerRequest)
        {
            // Both the id and the partial request are passed as given. Which fields change is
            // decided by the controller's serialization of the request.
            var response = await _customerController.PatchCustomer(customerId, customerRequest);

            return response;
        }
        #endregion

        #region Settlement Controller
        /// <summary>
        ///  The GET SETTLEMENT API gets the details of the settlement related to a given settlementId.
        /// </summary>               
        /// <param name="settlementId">The ID for the settlement for which we want to retrieve the details</param>
        ///  ///  /// <returns name="response" type="Task<SettlementResponse>">Returns details of a single settlement</returns>

        public async Task<SettlementResponse> GetSettlement(string settlementId)
        {
            // The settlementId is passed unchanged.
            var response = await _settlementController.GetSettlement(settlementId);

            return response;
        }

        /// <summary>
        /// The GET SETTLEMENTS API gets a summarised list of all the settlements.
        /// </summary>   
        /// <param name="queryParams">All filters the user requires to query the record set by</param> 
        ///  ///  /// <returns name="response" type="Task<SettlementResponseCollection>">Returns a collection of settlements</returns>
        public async Task<SettlementResponseCollection> QuerySettlements(
            Dictionary<string, string> queryParams = null)
        {
            // A null dictionary is passed straight to the controller.
            var response = await _settlementController.QuerySettlements(queryParams);

            return response;
        }

        /// <summary>
        ///  The QUERY SETTLEMENTS API queries for settlements on or after a given created date.
        /// </summary>        
        /// <param name="createdDateSince">Filters records for settlements for a dateSettlementCreated greater than createdDateSince. The datetime is stored as ISO 8601 and UTC</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        ///  ///  /// <returns name="response" type="Task<SettlementResponseCollection>">Returns a collection of settlements</returns>
        public async Task<SettlementResponseCollection> QuerySettlementsOnOrAfterCreatedDate(DateTime createdDateSince, int pageNumber = 0, int pageSize = 20)
        {
            // The date is always sent, as UTC text with no offset. Paging follows the above-0 and
            // not-20 rule.
            var response = await QuerySettlements(new Dictionary<string, string>
                {
                    { "createdDateSince", createdDateSince.ToUniversalTime().ToString("s") }
                }.AddIfPredicate("pageNumber", pageNumber.ToString(), x => Convert.ToInt32(x) > 0)
                 .AddIfPredicate("size", pageSize.ToString(), x => Convert.ToInt32(x) != 20));

            return response;
        }

        /// <summary>
        ///  The QUERY SETTLEMENTS API queries for settlements from any combination of the filters below.
        /// </summary>        
        /// <param name="createdDateSince">Filters records for settlements for a dateSettlementCreated greater than createdDateSince. The datetime is stored as ISO 8601 and UTC</param>
        /// <param name="origin">Filters records by their call of origin off the API (API, BATCH, MIGRATION)</param>
        /// <param name="pageNumber">The page number for paging</param>
        /// <param name="pageSize">The page size for paging</param>
        /// ///  /// <returns name="response" type="Task<SettlementResponseCollection>">Returns a collection of settlements</returns>
        public async Task<SettlementResponseCollection> QuerySettlementsByAnyCombinedFilters(
            DateTime? createdDateSince = null, Origin? origin = null, int pageNumber = 0, int pageSize = 20)
        {
            // Filters that are null are skipped, so with all defaults the dictionary is empty.
            // Paging follows the same above-0 and not-20 rule as the other query builders.
            var response = await QuerySettlements(new Dictionary<string, string>()
                    .AddIfPredicate("createdDateSince",
                        createdDateSince.HasValue
                            ? createdDateSince.Value.ToUniversalTime().ToString("s")
                            : null, x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("origin",
                        origin.HasValue ? origin.Value.ToString() : null,
                        x => !string.IsNullOrEmpty(x))
                    .AddIfPredicate("pageNumber", pageNumber.ToString(),
                        x => Convert.ToInt32(x) > 0)
                    .AddIfPredicate("size", pageSize.ToString(),
                        x => Convert.ToInt32(x) != 20));

            return response;
        }
        #endregion

        #region Time Controller
        /// <summary>
        /// The GET SERVER TIME NOW API gets the current UTC ISO 8601 datetime for client.
        /// </summary>
        ///  /// <returns name="response" type="Task<ServerTime>">Returns the current server time</returns>
        public async Task<ServerTime> GetServerTimeNow()
        {
            // This returns the server's clock, which can differ from the local clock used by the
            // date filters above.
            var response = await _timeController.GetServerTimeNow();

            return response;
        }
        #endregion

        #endregion
    }
}
