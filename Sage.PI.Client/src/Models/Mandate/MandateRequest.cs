namespace Sage.PI.Client.Models.Mandate
{
    /// <summary>
    /// Body of the POST Mandate call; a new customerReference creates that customer
    /// </summary>
    public class MandateRequest
    {
        public string customerReference { get; set; }
        public string companyId { get; set; }
        public string posAccountReference { get; set; }
    }
}
