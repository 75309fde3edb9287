namespace Sage.PI.Client.Models.Mandate
{
    /// <summary>
    /// Mandate status; sent by name
    /// </summary>
    public enum MandateStatus
    {
        PENDING_CUSTOMER_APPROVAL,
        ACTIVE,
        CANCELLED
    }
}
