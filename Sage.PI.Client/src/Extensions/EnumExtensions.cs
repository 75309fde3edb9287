/*
 * Returns an enum value's DescriptionAttribute text, falling back to ToString() when no member or
 * attribute is found.
 */
using System;
using System.ComponentModel;

namespace Sage.PI.Client.Extensions
{
    internal static class EnumExtensions
    {
        public static string GetDescription(this Enum e)
        {
            // A combined flags value such as "A, B", or an undefined number, matches no member, so
            // its ToString() text is returned.
            var searchedMembers = e.GetType().GetMember(e.ToString());
            if(searchedMembers?.Length > 0)
            {
                var attributes = searchedMembers[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if(attributes?.Length > 0)
                {
                    return ((DescriptionAttribute)attributes[0]).Description;
                }
            }
            return e.ToString();
        }
    }
}
