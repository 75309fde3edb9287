using System.Collections.Generic;
using System.Linq;

namespace Sage.PI.Client.Extensions
{
    internal static class DictionaryExtensions
    {
        public static string BuildQueryString(this Dictionary<string, string> queryParams)
        {
            if (queryParams == null)
            {
                return string.Empty;
            }
            // Entries with an empty key are dropped. Keys and values are URL-encoded (a null value
            // as empty), and a null dictionary gives an empty string.
            return string.Join("&", queryParams.Where(x => !string.IsNullOrEmpty(x.Key)).Select(p => $"{System.Uri.EscapeDataString(p.Key)}={System.Uri.EscapeDataString(p.Value ?? string.Empty)}"));
        }

        /// <summary>
        /// The predicate tests the value only. It returns the same dictionary so calls can be
        /// chained, and a duplicate key throws from Add.
        /// </summary>
        public static Dictionary<TKey, TValue> AddIfPredicate<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value, System.Func<TValue, bool> predicate)
        {
            if (predicate(value))
            {
                dictionary.Add(key, value);
            }
            return dictionary;
        }
    }    
}
