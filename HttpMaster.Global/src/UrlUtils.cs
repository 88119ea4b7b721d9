/*
 * Static helpers that build, split and check URL strings, keeping no state between calls. Absolute
 * URLs are parsed with System.Uri and accepted only when their scheme is in
 * GlobalValues.ValidUrlSchemes. The query-string helpers instead split raw text on '?', '&' and
 * '=', so they also work on relative paths and never encode or decode. GetQueryStringParameters
 * reads through GetQueryString, and CreateQueryString joins pairs back; encoding is left to
 * UrlEncodeValue and UrlDecodeValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace HttpMaster.Global
{
    public static class UrlUtils
    {
        public static string UrlEncodeValue(string value, string encoding)
        {
            // Encoding.GetEncoding throws ArgumentException for an unknown encoding name;
            // HttpUtility.UrlEncode writes spaces as '+'.
            return HttpUtility.UrlEncode(value, Encoding.GetEncoding(encoding));
        }

        public static string UrlDecodeValue(string value, string encoding)
        {
            return HttpUtility.UrlDecode(value, Encoding.GetEncoding(encoding));
        }

        public static bool ShouldUrlEncodeBody(GlobalValues.RequestBodyTypeEnum requestBodyType)
        {
            // First throws InvalidOperationException when the enum value has no entry in
            // GlobalValues.RequestBodyTypes.
            return GlobalValues.RequestBodyTypes.First(x => x.Id == requestBodyType).UrlEncode;
        }

        public static bool IsValidUrl(string url)
        {
            // A relative or unparsable string, or an absolute one whose scheme is not listed,
            // returns false.
            return Uri.TryCreate(url, UriKind.Absolute, out Uri theUri)
                   && GlobalValues.ValidUrlSchemes.Contains(theUri.Scheme);
        }

        public static bool UrlContainsQueryString(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out Uri theUri)
                   && GlobalValues.ValidUrlSchemes.Contains(theUri.Scheme)
                   && !String.IsNullOrEmpty(theUri.Query);
        }

        public static string PrependUrlScheme(string url)
        {
            if (!GlobalValues.ValidUrlSchemes.Any(x => url.StartsWith(x + "://", StringComparison.OrdinalIgnoreCase)))
            {
                url = "http://" + url;
            }

            return url;
        }

        /// <param name="secondUrl">The url to combine to the first url</param>
        public static string ComposeAbsoluteAndRelativeUrl(string firstUrl, string secondUrl)
        {
            // Joins with exactly one slash at the seam: "a/" + "/b" and "a" + "b" both give "a/b".
            // Only one trailing slash is trimmed, and the three cases below are exclusive, so
            // exactly one sets result.
            bool firstPatternMatch = firstUrl.EndsWith("/");
            bool secondPatternMatch = secondUrl.StartsWith("/");

            string result = null;

            if (firstPatternMatch && secondPatternMatch)
            {
                result = firstUrl.Substring(0, firstUrl.Length - 1) + secondUrl;
            }
            if ((firstPatternMatch && !secondPatternMatch) || (!firstPatternMatch && secondPatternMatch))
            {
                result = firstUrl + secondUrl;
            }
            if (!firstPatternMatch && !secondPatternMatch)
            {
                result = firstUrl + "/" + secondUrl;
            }
            return result;
        }

        public static string AppendQueryString(string url, string queryString)
        {
            string existingQueryString = String.Empty;

            // Only a URL of a listed scheme is read as absolute: Mono reads a path such as
            // "/pets?a=1" as a file URI with no query, so a second "?" was added.
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri theUri) && GlobalValues.ValidUrlSchemes.Contains(theUri.Scheme))
            {
                // Uri.Query keeps the leading '?', e.g. "?a=1", so an existing query reaches the
                // '&' branch below.
                existingQueryString = theUri.Query;
            }
            else
            {
                string[] urlPath = url.Split('?');

                if (urlPath.Length == 2)
                {
                    // A URL ending in '?' yields an empty second part, recorded as "?" so that
                    // bare '?' is stripped before a new one is added.
                    existingQueryString = !String.IsNullOrEmpty(urlPath[1]) ? urlPath[1] : "?";
                }
            }

            if (String.IsNullOrEmpty(existingQueryString)
                || String.Compare(existingQueryString, "?", StringComparison.Ordinal) == 0)
            {
                return (!String.IsNullOrEmpty(existingQueryString)
                            ? url.Substring(0, url.Length - 1)
                            : url) + "?" + queryString;
            }

            // One trailing '&' is dropped before joining: "/p?a=1&" plus "x=1" gives "/p?a=1&x=1".
            return (url.EndsWith("&") ? url.Substring(0, url.Length - 1) : url) + "&" + queryString;
        }

        public static string GetHostFromUrl(Uri url)
        {
            // IdnHost gives the punycode form of an internationalised host.
            return url == null ? String.Empty : url.IdnHost;
        }

        public static string GetPathFromUrl(Uri url)
        {
            return url == null ? String.Empty : url.GetLeftPart(UriPartial.Path);
        }

        public static string GetAuthorityFromUrl(string url)
        {
            Uri theUri = new Uri(url);

            return theUri.GetLeftPart(UriPartial.Authority);
        }

        public static string GetUrlWithoutQueryString(string url)
        {
            if (!String.IsNullOrWhiteSpace(url))
            {
                // Returns the text before the first '?': "/p?a=1" gives "/p".
                string[] urlParts = url.Split('?');

                if (urlParts.Length >= 1)
                {
                    return urlParts[0];
                }
            }

            return String.Empty;
        }

        public static string GetQueryString(string url)
        {
            if (!String.IsNullOrWhiteSpace(url))
            {
                // Unlike Uri.Query, the result has no leading '?', and later '?' are rejoined:
                // "/p?a=1?b=2" gives "a=1?b=2".
                string[] urlParts = url.Split('?');

                //We have a query string
                if (urlParts.Length >= 2)
                {
                    string queryString = String.Empty;

                    //In cases where the query string contains multiple '?', we simply combine these back into the querystring
                    for (int i = 1; i < urlParts.Length; i++)
                    {
                        queryString += (i > 1 ? "?" : String.Empty) + urlParts[i];
                    }

                    return queryString;
                }
            }

            return String.Empty;
        }

        public static string GetQueryStringParameterValue(Uri url, string parameterName)
        {
            // url must be absolute, since Uri.Query throws InvalidOperationException for a
            // relative Uri.
            if (String.IsNullOrWhiteSpace(url.Query))
            {
                return String.Empty;
            }

            var queryString = HttpUtility.ParseQueryString(url.Query);

            // ParseQueryString decodes values; Get returns null for an absent name and joins
            // repeated names with commas.
            return queryString.Get(parameterName);
        }

        public static string CreateQueryStringParameter(string name, string value)
        {
            return name + "=" + value;
        }

        public static List<Tuple<string, string>> GetQueryStringParameters(string url)
        {
            List<Tuple<string, string>> res = new List<Tuple<string, string>>();

            string qs = GetQueryString(url);

            if (String.IsNullOrWhiteSpace(qs))
            {
                return res;
            }

            // Empty pieces from "&&" or a trailing '&' are dropped before pairs are read.
            string[] kvps = qs.Split(
                new string[]
                {
                    "&"
                },
                StringSplitOptions.RemoveEmptyEntries);

            foreach (string kvp in kvps)
            {
                // Text after a second '=' is not kept: "a=b=c" gives ("a", "b"), and "a" alone
                // gives ("a", ""). Values are not decoded.
                string[] kv = kvp.Split('=');

                if (kv.Length == 0 || String.IsNullOrWhiteSpace(kv[0]))
                {
                    // Pairs with a blank key are skipped; repeated keys are all kept in order.
                    continue;
                }

                string key = kv[0];
                string value = kv.Length > 1 ? kv[1] : String.Empty;

                res.Add(new Tuple<string, string>(key, value));
            }

            return res;
        }

        public static string CreateQueryString(List<Tuple<string, string>> parameters)
        {
            if (parameters == null || !parameters.Any())
            {
                return String.Empty;
            }

            StringBuilder sb = new StringBuilder();

            foreach (Tuple<string, string> parameter in parameters)
            {
                // Blank names are skipped and nothing is encoded: [("a","1"), ("","x"), ("b","")]
                // gives "a=1&b=".
                if (String.IsNullOrWhiteSpace(parameter.Item1))
                {
                    continue;
                }

                // The '&' goes before every written pair but the first, so skipped pairs leave no
                // stray separator.
                if (sb.Length > 0)
                {
                    sb.Append("&");
                }

                sb.Append(parameter.Item1);
                sb.Append("=");
                sb.Append(parameter.Item2);
            }

            return sb.ToString();
        }

        public static Tuple<string, string, int, string> ParseUrl(string value)
        {
            // Returns null for relative or unparsable input. Port is the scheme default when none
            // is written, e.g. 443 for https.
            if (!Uri.TryCreate(value, UriKind.Absolute, out Uri theUri)) return null;

            string scheme = theUri.Scheme;
            string host = theUri.Host;
            int port = theUri.Port;
            string path = theUri.AbsolutePath;

            return new Tuple<string, string, int, string>(scheme, host, port, path);
        }

        public static string CreateUrl(string scheme,
                                       string host,
                                       int port,
                                       string path)
        {
            // A Port of -1 leaves the scheme's default port.
            UriBuilder uriBldr = new UriBuilder
            {
                Scheme = scheme,
                Host = host,
                Port = port,
                Path = path
            };

            try
            {
                // A UriFormatException while building the Uri gives an empty string.
                return uriBldr.Uri.ToString();
            }
            catch (UriFormatException)
            {
                return String.Empty;
            }
        }

        public static string PrepareKeyForCertificate(Uri url)
        {
            return url.Scheme + "://" + url.Authority;
        }
    }
}
