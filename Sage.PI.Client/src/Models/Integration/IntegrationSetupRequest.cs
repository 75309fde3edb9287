namespace Sage.PI.Client.Models.Integration
{
    /// <summary>
    /// What GetIntegrationSetup asks for; sent as query parameters
    /// </summary>
    public class IntegrationSetupRequest
    {
        public InitialView initialView { get; set; }

        /// <summary>
        /// Email to fill in on the setup page (optional)
        /// </summary>
        public string email { get; set; }
    }
}
