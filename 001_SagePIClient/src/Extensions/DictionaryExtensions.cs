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
            // Entries with an empty key are dropped. Keys and values are joined as-is without URL
            // encoding, and a null dictionary gives an empty string.
            return string.Join("&", queryParams.Where(x => !string.IsNullOrEmpty(x.Key)).Select(p => $"{p.Key}={p.Value}"));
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
