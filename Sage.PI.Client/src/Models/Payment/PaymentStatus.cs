namespace Sage.PI.Client.Models.Payment
{
    /// <summary>
    /// Payment status; sent by name
    /// </summary>
    public enum PaymentStatus
    {
        SUBMITTED,
        CANCELLED
    }
}
