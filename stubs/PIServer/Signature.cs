// Stand-in for the payment service's request-signature check. The service signs nothing itself;
// it recomputes the X-Signature the client sent and compares:
//   base string = METHOD & esc(lowercased URL without query) & esc(params) & esc(nonce)
//   params      = the query pairs (decoded, then each key and value escaped), plus for
//                 POST/PUT/PATCH/DELETE body=esc(Base64(UTF-8 body)), sorted by key and joined
//                 as k=v&k=v
//   signature   = Base64(HMAC-SHA1(key: esc(signing key) & esc("null"), data: base string)), ASCII
// where esc is RFC 3986 escaping (Uri.EscapeDataString).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace PIServer
{
    internal static class Signature
    {
        public static string Compute(string method, Uri url, string body, string signingKey, string nonce)
        {
            method = method.ToUpperInvariant();
            var pairs = new List<KeyValuePair<string, string>>();
            var query = HttpUtility.ParseQueryString(url.Query);
            for (int i = 0; i < query.Count; i++)
            {
                pairs.Add(new KeyValuePair<string, string>(Escape(query.GetKey(i)), Escape(query.Get(i))));
            }
            if (method == "POST" || method == "PUT" || method == "PATCH" || method == "DELETE")
            {
                pairs.Add(new KeyValuePair<string, string>("body", Escape(Convert.ToBase64String(Encoding.UTF8.GetBytes(body)))));
            }
            pairs.Sort((a, b) => string.Compare(a.Key, b.Key, StringComparison.CurrentCulture));

            var parameters = string.Join("&", pairs.Select(p => p.Key + "=" + p.Value));
            var baseString = method + "&" + Escape(url.GetLeftPart(UriPartial.Path).ToLowerInvariant()) + "&" + Escape(parameters) + "&" + Escape(nonce);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Escape(signingKey) + "&" + Escape("null"))))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
            }
        }

        private static string Escape(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
