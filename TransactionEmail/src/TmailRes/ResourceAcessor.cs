using System;
using System.IO;

namespace TmailRes
{
    /// <summary>
    /// Finds the plain web pages shipped beside the program, shown in the message view when it has nothing else to show.
    /// </summary>
    public static class ResourceAcessor
    {
        /// <summary>
        /// The pages shipped beside the program.
        /// </summary>
        public enum eResourceType
        {
            /// <summary>Blank page shown while the message list reloads.</summary>
            EmptyPage,
            /// <summary>Shown when a message has no page of its own, or it cannot be shown.</summary>
            EmptyMessagePage
        }

        /// <summary>
        /// Returns the full path of a page, in the folder the program's assembly was loaded from.
        /// </summary>
        /// <param name="type">The page wanted.</param>
        public static string GetResourcePath(eResourceType type)
        {
            // CodeBase is the assembly's own folder even when it runs from a shadow copy.
            string folder = Path.GetDirectoryName(new Uri(typeof(ResourceAcessor).Assembly.CodeBase).LocalPath);
            return Path.Combine(folder, type == eResourceType.EmptyPage ? "EmptyPage.htm" : "EmptyMessage.htm");
        }
    }
}
