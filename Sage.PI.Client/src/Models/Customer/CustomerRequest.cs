namespace Sage.PI.Client.Models.Customer
{
    /// <summary>
    /// Body of the PATCH Customer call; fields left null are not changed
    /// </summary>
    public class CustomerRequest
    {
        public string addressCity { get; set; }
        public string addressFirstLine { get; set; }
        public string addressPostCode { get; set; }
        public string addressPreferenceCountryCode { get; set; }
        public string addressPreferenceCurrency { get; set; }
        public string contactTitle { get; set; }
        public string customerName { get; set; }
    }
}
