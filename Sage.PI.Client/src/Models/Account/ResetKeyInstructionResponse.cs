using System;
using Newtonsoft.Json;
using Sage.PI.Client.Models.Instruction;

namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Process Integration reset key instruction response
    /// </summary>
    [Obsolete("This class is deprecated and will be removed in the future. Please start using ManualKeyResetInstructionResponse")]
    public class ResetKeyInstructionResponse : InstructionResponse
    {
        /// <summary>
        /// Constructor used for deserialization
        /// </summary>
        /// <param name="instructionType"></param>
        /// <param name="date"></param>
        /// <param name="accountId"></param>
        /// <param name="sageSerialNumber"></param>
        /// <param name="adminEmail"></param>
        [JsonConstructor]
#pragma warning disable 618
        public ResetKeyInstructionResponse(InstructionType? instructionType, DateTime? date, string accountId, string sageSerialNumber, string adminEmail)
            : base(instructionType, date)
#pragma warning restore 618
        {
            // The three values are stored exactly as deserialized, with no null or format check.
            this.accountId = accountId;
            this.sageSerialNumber = sageSerialNumber;
            this.adminEmail = adminEmail;
        }

        /// <summary>
        /// Account Id
        /// </summary>
        public string accountId { get; private set; }

        /// <summary>
        /// Sage Serial Number 
        /// </summary>
        public string sageSerialNumber { get; private set; }
        
        /// <summary>
        /// Admin Email  
        /// </summary>
        public string adminEmail { get; private set; }
    }
}
