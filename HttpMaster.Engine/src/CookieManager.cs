/*
 * Gathers the cookies to send with a request into the shared CookiesToSend list from three
 * sources: typed text (AddedCookies, one cookie per line), cookies received earlier and filtered
 * by IncludedCookies names, and Cookie header values split on ';'. The typed and header sources go
 * through ParseAndAddCookies, which overwrites a cookie with the same name instead of adding a
 * duplicate. The order of the Prepare calls matters: with no name filter,
 * PreparePreviouslyReceivedCookies replaces the list and drops anything added before it.
 * ParseCookie works on its own, turning one Set-Cookie header into a DisplayCookie with its
 * attributes.
 */
using HttpMaster.Data;

namespace HttpMaster.Engine;
internal class CookieManager
{
    public string? AddedCookies { get; set; }
    public string? IncludedCookies { get; set; }
    public List<Cookie>? ReceivedCookies { get; set; }
    /// <summary>
    /// Created empty in the constructor, so the Prepare methods can add to it without null checks.
    /// ClearCookies empties it for reuse.
    /// </summary>
    public List<Cookie> CookiesToSend { get; set; }
    public List<Header>? CookieHeaders { get; set; }

    public CookieManager()
    {
        CookiesToSend = [];
    }

    public void ClearCookies()
    {
        CookiesToSend.Clear();
    }

    public void PrepareAddedCookies()
    {
        if (string.IsNullOrWhiteSpace(AddedCookies))
        {
            return;
        }
        
        ParseAndAddCookies(AddedCookies, Environment.NewLine);
    }

    public void PreparePreviouslyReceivedCookies()
    {
        if (ReceivedCookies == null)
        {
            return;
        }

        // With no name filter, every received cookie is sent; this replaces CookiesToSend with a
        // copy of the received list, dropping anything added before.
        if (string.IsNullOrEmpty(IncludedCookies))
        {
            CookiesToSend = ReceivedCookies.ToList();
            return;
        }

        var cookieNameList = IncludedCookies.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries);
        // Names come one per line and match case-insensitively under the current culture. The
        // matches are appended with no check against names already in the list.
        CookiesToSend.AddRange(ReceivedCookies.Where(x => cookieNameList.Contains(x.Name, StringComparer.CurrentCultureIgnoreCase)).ToList());
    }

    public void PrepareHeaderCookies()
    {
        if (CookieHeaders == null)
        {
            return;
        }

        foreach (Header header in CookieHeaders)
        {
            if (!string.IsNullOrWhiteSpace(header.Value))
            {
                // A value such as "a=1; b=2" is split on ';', and each pair is trimmed inside
                // ParseAndAddCookies.
                ParseAndAddCookies(header.Value, ";");
            }
        }
    }

    /// <summary>
    /// Returns null for blank input. Otherwise it returns a cookie stamped with the current local
    /// time, even when no name could be parsed.
    /// </summary>
    public DisplayCookie? ParseCookie(string setCookieHeader)
    {
        if (string.IsNullOrWhiteSpace(setCookieHeader))
        {
            return null;
        }

        DisplayCookie cookie = new()
        {
            TimeStamp = DateTime.Now
        };
        // Segments are trimmed and empty ones are dropped, so "sid=abc;; Path=/" yields exactly
        // two parts.
        string[] parts = setCookieHeader.Split([';'],
            StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();

        if (parts.Length == 0)
        {
            return cookie;
        }

        // The first segment is split at its first '='. "t=a=b" gives name "t" and value "a=b",
        // "sid=" leaves Value unset, and a segment without '=' becomes a name only.
        int equalIndex = parts[0].IndexOf('=');
        if (equalIndex >= 0)
        {
            cookie.Name = parts[0][..equalIndex].Trim();
            if (equalIndex < parts[0].Length - 1)
            {
                cookie.Value = parts[0][(equalIndex + 1)..].Trim();
            }
        }
        else
        {
            cookie.Name = parts[0].Trim();
        }

        foreach (string part in parts.Skip(1))
        {
            int eqIdx = part.IndexOf('=');
            string attributeName = string.Empty;
            string attributeValue = string.Empty;

            if (eqIdx >= 0)
            {
                attributeName = part[..eqIdx].Trim();
                attributeValue = part[(eqIdx + 1)..].Trim();
            }
            else
            {
                attributeName = part.Trim();
                attributeValue = string.Empty;
            }

            // Attribute names are case-insensitive, and unknown attributes are ignored. A repeated
            // attribute overwrites the earlier one.
            switch (attributeName.ToLowerInvariant())
            {
                case "domain":
                    cookie.Domain = attributeValue;
                    break;

                case "path":
                    cookie.Path = attributeValue;
                    break;

                case "expires":
                    // Expires is parsed with the invariant culture. An unparsable date leaves
                    // Expires as it was.
                    if (DateTime.TryParse(attributeValue, System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.AllowWhiteSpaces, out DateTime expiryDate))
                    {
                        cookie.Expires = expiryDate;
                    }

                    break;

                case "max-age":
                    // Max-Age becomes an absolute local time: Max-Age=3600 gives now plus one
                    // hour. Attributes are handled in order, so whichever of Expires or Max-Age
                    // comes last decides Expires.
                    if (int.TryParse(attributeValue, out int maxAgeSeconds))
                    {
                        cookie.Expires = DateTime.Now.AddSeconds(maxAgeSeconds);
                    }

                    break;

                case "secure":
                    cookie.Secure = true;
                    break;

                case "httponly":
                    cookie.HttpOnly = true;
                    break;

                case "discard":
                    cookie.Discard = true;
                    break;

                case "comment":
                    cookie.Comment = attributeValue;
                    break;

                case "commenturl":
                case "comment-uri":
                    // Only absolute URIs are stored; a relative or invalid value is dropped.
                    if (Uri.TryCreate(attributeValue, UriKind.Absolute, out Uri? commentUri))
                    {
                        cookie.CommentUri = commentUri.ToString();
                    }

                    break;

                case "port":
                    cookie.Port = attributeValue;
                    break;

                case "version":
                    if (int.TryParse(attributeValue, out int version))
                    {
                        cookie.Version = version;
                    }

                    break;
            }
        }

        return cookie;
    }

    /// <summary>
    /// Each item is split at its first '=' only, so "a=1=2" gives value "1=2". Items with a blank
    /// name or a blank value, such as "flag" or "a=", add nothing.
    /// </summary>
    private void ParseAndAddCookies(string cookiesData, string cookieDelimiter)
    {
        string[] items = cookiesData.Split([cookieDelimiter], StringSplitOptions.RemoveEmptyEntries);
        foreach (string item in items)
        { 
            if (string.IsNullOrWhiteSpace(item))
            {
                continue;
            }

            var splitData = item.Split(['='], 2);
            string cookieName = (splitData[0] ?? string.Empty).Trim();
            string cookieValue = (splitData.Length == 2 ? splitData[1] : string.Empty ?? string.Empty).Trim();

            if (string.IsNullOrWhiteSpace(cookieName) || string.IsNullOrWhiteSpace(cookieValue))
            {
                continue;
            }

            // Names are compared ordinally and case-insensitively. A match is replaced in place
            // and keeps the earlier name's casing, so "SID=1" followed by "sid=2" leaves a single
            // cookie "SID=2".
            Cookie? existing = CookiesToSend.FirstOrDefault(x => string.Compare(x.Name, cookieName, StringComparison.OrdinalIgnoreCase) == 0);
            if (existing == null)
            {
                CookiesToSend.Add(new Cookie { Name = cookieName, Value = cookieValue });
            }
            else
            {
                CookiesToSend[CookiesToSend.IndexOf(existing)] = new Cookie { Name = existing.Name, Value = cookieValue };
            }
        }
    }
}
