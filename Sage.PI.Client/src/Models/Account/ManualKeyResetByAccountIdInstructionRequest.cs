namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Body of the manual key reset call for an account id
    /// </summary>
    public class ManualKeyResetByAccountIdInstructionRequest
    {
        public string accountId { get; set; }
    }
}
