namespace Sage.PI.Client.Models.Origin
{
    /// <summary>
    /// The call a record came from
    /// </summary>
    public enum Origin
    {
        API,
        BATCH,
        MIGRATION
    }
}
