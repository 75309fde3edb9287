namespace Sage.PI.Client.Extensions
{
    /// <summary>
    ///     These extension methods work around the fact that String isn't mutable
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        ///     Replace the specified string's buffer with a non-sensitive value
        /// </summary>
        /// <param name="s">The string whose buffer to write over</param>
        public static unsafe void OverwriteStringBuffer(this string s)
        {
            // This mutates the string's memory in place. Any other reference to the same instance,
            // including an interned literal, sees the Xs and Os.
            fixed (char* ptr = s)
            {
                char* p = ptr;
                for (int i = 0; i < s.Length; i++)
                {
                    *p = i % 2 == 0 ? 'X' : 'O';
                    p++;
                }
            }
        }
    }
}
