namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Body of the manual key reset call for a serial number and account number
    /// </summary>
    public class ManualKeyResetBySerialNumberInstructionRequest
    {
        public string sageSerialNumber { get; set; }
        public string sageAccountNumber { get; set; }
    }
}
