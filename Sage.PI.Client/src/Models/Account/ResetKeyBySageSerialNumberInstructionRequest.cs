namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Body of the deprecated reset key call for a serial number and account number; the new key goes to the account's admin email
    /// </summary>
    public class ResetKeyBySageSerialNumberInstructionRequest
    {
        public string sageSerialNumber { get; set; }
        public string sageAccountNumber { get; set; }
    }
}
