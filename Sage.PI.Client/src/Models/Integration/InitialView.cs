namespace Sage.PI.Client.Models.Integration
{
    /// <summary>
    /// The page an integration setup opens on; sent by name
    /// </summary>
    public enum InitialView
    {
        signup,
        login
    }
}
