namespace Sage.Data.Tmail
{
    /// <summary>
    /// Constants shared by the program's layers.
    /// </summary>
    public static class TmailConstants
    {
        /// <summary>
        /// Connection string of the message database without its file; the database path is
        /// appended to it.
        /// </summary>
        public const string ConnectionStringNoDb = "Data Source=";

        /// <summary>
        /// The name the program gives itself in messages.
        /// </summary>
        public const string ApplicationName = "Transaction Email";
    }
}
