/*
 * Computes an HMAC-SHA1 request signature. It builds a base string from the upper-case method, the
 * lower-cased URL without its query, the sorted query and body parameters, and the nonce, then
 * hashes it with a key made from the signing key and token. The combined key string and its byte
 * array are overwritten once the hash is computed.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.Collections.Generic;
using Sage.PI.Client.Extensions;

namespace Sage.PI.Client.Helpers
{
    internal static class SignatureGenerator
    {
        public static string GenerateSignature(HttpMethod requestMethod, System.Uri requestUrl, string body, string signingKey, string nonce, string token = "null")
        {
            var baseString = GetBaseString(requestMethod, requestUrl, body, nonce);
            // The token defaults to the literal text "null", so the key is the escaped signing key
            // followed by "&null".
            var hmacKey = System.Uri.EscapeDataString(signingKey) + "&" + System.Uri.EscapeDataString(token);
            var signature = GenerateHmac(hmacKey, baseString);
            // The key string is overwritten in place once the signature exists, so it must not be
            // used after this point.
            hmacKey.OverwriteStringBuffer();
            return signature;
        }

        private static string GetBaseString(HttpMethod requestMethod, System.Uri requestUrl, string body, string nonce)
        {
            var httpMethod = requestMethod.Method.ToUpper();
            var requestParameters = NormalizeParams(httpMethod, requestUrl, body);
            var encodedUrl = System.Uri.EscapeDataString(requestUrl.GetLeftPart(System.UriPartial.Path).ToLower());
            var encodedNonce = System.Uri.EscapeDataString(nonce);

            return $"{httpMethod}&{encodedUrl}&{requestParameters}&{encodedNonce}";
        }

        private static string NormalizeParams(string httpMethod, System.Uri requestUrl, string body)
        {
            var requestParams = new List<KeyValuePair<string, string>>();
            
            if (!string.IsNullOrWhiteSpace(requestUrl.Query))
            {
                var queryParams = HttpUtility.ParseQueryString(requestUrl.Query);

                for (int i = 0; i < queryParams.Count; i++)
                {
                    // An item without '=', such as a bare flag, has no key: it is signed under an empty one.
                    var key = System.Uri.EscapeDataString(queryParams.GetKey(i) ?? string.Empty);
                    // ParseQueryString decodes values and joins repeated keys with commas, so
                    // a=1&a=2 is signed as a=1%2C2.
                    var value = System.Uri.EscapeDataString(queryParams.Get(i));
                    requestParams.Add(new KeyValuePair<string, string>(key, value));
                }
            }

            // The body is signed only for these methods, and it must be non-null here because
            // Encoding.GetBytes throws on null. For example, "{}" becomes e30= and then e30%3D.
            if (httpMethod == "POST" || httpMethod == "PUT" || httpMethod == "PATCH" || httpMethod == "DELETE")
            {
                var encodedBody = System.Uri.EscapeDataString(System.Convert.ToBase64String(Encoding.UTF8.GetBytes(body)));
                requestParams.Add(new KeyValuePair<string, string>("body", encodedBody));
            }

            // Keys are ordered by string.CompareTo, which uses the current culture.
            requestParams.Sort((first, second) => first.Key.CompareTo(second.Key));
            // Pairs that were already escaped are joined and escaped again, so a value such as a b
            // ends up as a%2520b.
            return System.Uri.EscapeDataString(string.Join("&", requestParams.Select(pair => pair.Key + "=" + pair.Value).ToArray()));
        }

        private static string GenerateHmac(string signingKey, string baseString)
        {
            // Everything in the key and base string has already been percent-escaped, so ASCII
            // encoding loses no characters. The key bytes are cleared after hashing.
            var key = new ASCIIEncoding().GetBytes(signingKey);
            var hmacSha1 = new HMACSHA1(key);
            var signature = System.Convert.ToBase64String(hmacSha1.ComputeHash(new ASCIIEncoding().GetBytes(baseString)));
            System.Array.Clear(key, 0, key.Length);
            return signature;
        }
    }
}
