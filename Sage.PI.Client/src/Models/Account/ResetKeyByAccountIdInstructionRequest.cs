namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Body of the deprecated reset key call for an account id; the new key goes to the account's admin email
    /// </summary>
    public class ResetKeyByAccountIdInstructionRequest
    {
        public string accountId { get; set; }
        public string sageAccountNumber { get; set; }
    }
}
