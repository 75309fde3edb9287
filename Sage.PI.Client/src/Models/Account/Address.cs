namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// A postal address, as accounts, companies and banks give it
    /// </summary>
    public class Address
    {
        public string buildingNumber { get; set; }
        public string buildingName { get; set; }
        public string street { get; set; }
        public string suburb { get; set; }
        public string state { get; set; }
        public string postCode { get; set; }
        public string country { get; set; }
    }
}
