/*
 * Turns one ExecutionData into flat lists of ExecutionNameValuePair rows for display. Each list is
 * a sequence of sections: a bold title row, flagged IsTitle and usually BreakBefore, followed by
 * name/value rows. ExecutionData must be assigned before any Prepare method is called, because
 * every method reads it and its RequestData and ResponseData without null checks. The Prepare
 * methods share no state beyond that property and each builds a new list, so they can be called in
 * any order. The Format helpers map null or int.MinValue to an empty string, so unset numbers show
 * as blank values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Engine;

public class ExecutionDataFormatter
{
    /// <summary>
    /// Input for every method. It is read on each call and never modified, so changing it between
    /// calls changes later output.
    /// </summary>
    public ExecutionData ExecutionData { get; set; }
        
    /// <summary>
    /// Sections are added in a fixed order: general, request, response, then server certificate and
    /// client certificates when present. Unlike the later titles, the first title carries no
    /// BreakBefore.
    /// </summary>
    public List<ExecutionNameValuePair> PrepareGeneralData(bool includeExecutionIndex)
    {
        List<ExecutionNameValuePair> generalData = new List<ExecutionNameValuePair>
        {
            new ExecutionNameValuePair
            {
                Name = FormStrings.generalTitle,
                IsTitle = true,
                IsBold = true
            },

            new ExecutionNameValuePair
            {
                Name = FormStrings.duration,
                Value = FormatDuration(ExecutionData.Duration)
            },

            new ExecutionNameValuePair
            {
                Name = FormStrings.statusCode,
                Value = FormatStatusCode(ExecutionData.StatusCode)
            },

            new ExecutionNameValuePair
            {
                Name = FormStrings.statusDescription,
                Value = ExecutionData.StatusDescription
            }
        };

        // An error row, marked IsError, appears only for unsuccessful executions and sits between
        // the status rows and the start time.
        if (!ExecutionData.Successful)
        {
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.errorMessage,
                Value = ExecutionData.ErrorMessage,
                IsError = true
            });
        } 

        // "G" is the general date with long time pattern in the current culture. An unset start
        // time gives an empty value.
        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.executionStartTime,
            Value = PrepareExecutionTime("G")
        });

        // "N0" adds group separators and no decimals, so 12345 shows as "12,345" under an en-US
        // culture.
        if (includeExecutionIndex)
        {
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.executionIndex,
                Value = ExecutionData.ExecutionIndex.ToString("N0", CultureInfo.CurrentCulture)
            });
        }

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.requestData,
            IsTitle = true,
            BreakBefore = true,
            IsBold = true
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.url,
            Value = ExecutionData.RequestData.Url
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.method,
            Value = ExecutionData.RequestData.Method
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.protocol,
            Value = ExecutionData.RequestData.Protocol
        });

        // The encoding id is matched case-insensitively against the supported list. First throws
        // InvalidOperationException when nothing matches, so an unknown id aborts the whole
        // method.
        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.encoding,
            Value = GlobalValues.SupportedEncodings.First(x => string.Compare(x.Id, ExecutionData.RequestData.Encoding, StringComparison.OrdinalIgnoreCase) == 0).Name
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.contentType,
            Value = ExecutionData.RequestData.ContentType
        });

        // The request size row depends on BodySource being set, not on the size. A request with a
        // body source and zero bytes still gets a converted value, while a request without one
        // stays blank.
        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.bodySize,
            Value = ExecutionData.RequestData.BodySource.HasValue ? OtherUtils.BytesToKiloBytes(ExecutionData.RequestData.BodySize) : string.Empty
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.responseData,
            IsTitle = true,
            BreakBefore = true,
            IsBold = true
        });
            
        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.url,
            Value = ExecutionData.ResponseData.Url
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.method,
            Value = ExecutionData.ResponseData.Method
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.protocol,
            Value = ExecutionData.ResponseData.Protocol
        });

        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.contentType,
            Value = ExecutionData.ResponseData.ContentType
        });

        // The response side has no body-source flag, so a size of exactly 0 bytes is what blanks
        // the row.
        generalData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.bodySize,
            Value = ExecutionData.ResponseData.BodySize == 0 ? string.Empty : OtherUtils.BytesToKiloBytes(ExecutionData.ResponseData.BodySize)
        });

        // All nine certificate rows, the title included, are skipped together when no certificate
        // exists. Otherwise the fields are read without checks.
        if (ExecutionData.ResponseData.CertificateExists)
        {
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.connectionCertificate,
                IsTitle = true,
                BreakBefore = true,
                IsBold = true
            });
                
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.subject,
                Value = ExecutionData.ResponseData.CertificateSubject
            });

            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.issuer,
                Value = ExecutionData.ResponseData.CertificateIssuer
            });

            // Version and both dates use the current culture, so the text follows the user's
            // regional settings.
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.version2,
                Value = ExecutionData.ResponseData.CertificateVersion.ToString(CultureInfo.CurrentCulture)
            });

            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.validOn,
                Value = ExecutionData.ResponseData.CertificateValidDate.ToString(CultureInfo.CurrentCulture)
            });

            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.expiresOn,
                Value = ExecutionData.ResponseData.CertificateExpiryDate.ToString(CultureInfo.CurrentCulture)
            });

            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.thumbprint,
                Value = ExecutionData.ResponseData.CertificateThumbprint
            });
                
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.serialNumber,
                Value = ExecutionData.ResponseData.CertificateSerialNumber
            });

            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.signatureAlgorithm,
                Value = ExecutionData.ResponseData.CertificateSignatureAlgorithm
            });
        }

        // The null-conditional call compared to true treats a null list and an empty list alike:
        // neither adds the client certificate title.
        if (ExecutionData.RequestData.ItemCertificates?.Any() == true)
        {
            generalData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.clientCertificates,
                IsTitle = true,
                BreakBefore = true,
                IsBold = true
            });

            // One row per certificate, with its name as the label and its filename as the value,
            // in list order.
            foreach (Certificate certificate in ExecutionData.RequestData.ItemCertificates)
            {
                generalData.Add(new ExecutionNameValuePair
                {
                    Name = certificate.Name,
                    Value = certificate.Filename
                });
            }
        }

        return generalData;
    }
        
    /// <summary>
    /// Builds two sections, request headers then response headers. Each is sorted by header name
    /// with the current-culture comparer. Only the second title gets BreakBefore. A null Headers
    /// collection on either side would throw.
    /// </summary>
    public List<ExecutionNameValuePair> PrepareHeadersData()
    {
        List<ExecutionNameValuePair> headersData = new List<ExecutionNameValuePair>
        {
            new ExecutionNameValuePair
            {
                Name = FormStrings.requestHeaders,
                IsTitle = true,
                IsBold = true
            }
        };

        // OrderBy is a stable sort, so headers that share a name, such as repeated ones, keep
        // their original relative order.
        foreach (ExecutionHeader header in ExecutionData.RequestData.Headers.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList())
        {
            headersData.Add(new ExecutionNameValuePair
            {
                Name = header.Name,
                Value = header.Value
            });
        }

        headersData.Add(new ExecutionNameValuePair
        {
            Name = FormStrings.responseHeaders,
            IsTitle = true,
            BreakBefore = true,
            IsBold = true
        });

        foreach (ExecutionHeader header in ExecutionData.ResponseData.Headers.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList())
        {
            headersData.Add(new ExecutionNameValuePair
            {
                Name = header.Name,
                Value = header.Value
            });
        }
            
        return headersData;   
    }

    /// <summary>
    /// Shows the raw Cookie request header as a single unlabelled row. The whole header value goes
    /// into Name, flagged IsSpecialName, with no Value set.
    /// </summary>
    public List<ExecutionNameValuePair> PrepareBasicSentCookiesData()
    {
        List<ExecutionNameValuePair> cookiesData = new List<ExecutionNameValuePair>
        {
            new ExecutionNameValuePair
            {
                Name = FormStrings.sentCookies,
                IsTitle = true,
                BreakBefore = false,
                IsBold = true
            }
        };

        // Only the first header named Cookie, compared case-insensitively, is used; any later
        // Cookie headers are ignored.
        ExecutionHeader header = ExecutionData.RequestData.Headers.FirstOrDefault(x => string.Compare(x.Name, "Cookie", StringComparison.OrdinalIgnoreCase) == 0);

        // A missing header, or a value that is empty or only whitespace, leaves just the title
        // row, so the result always has at least one item.
        if (string.IsNullOrWhiteSpace(header?.Value))
        {
            return cookiesData;
        }
                
        cookiesData.Add(new ExecutionNameValuePair
        {
            Name = header.Value,
            IsSpecialName = true
        });

        return cookiesData;    
    }

    /// <summary>
    /// Mirrors the sent-cookie method for the Set-Cookie response header. Only the first matching
    /// header is shown, even if the response carried several. Unlike the sent-cookies title, this
    /// title sets BreakBefore.
    /// </summary>
    public List<ExecutionNameValuePair> PrepareBasicReceivedCookiesData()
    {
        List<ExecutionNameValuePair> cookiesData = new List<ExecutionNameValuePair>
        {
            new ExecutionNameValuePair
            {
                Name = FormStrings.receivedCookies,
                IsTitle = true,
                BreakBefore = true,
                IsBold = true
            }
        };

        ExecutionHeader header = ExecutionData.ResponseData.Headers.FirstOrDefault(x => string.Compare(x.Name, "Set-Cookie", StringComparison.OrdinalIgnoreCase) == 0);

        // With no usable Set-Cookie value the list holds only its title.
        if (string.IsNullOrWhiteSpace(header?.Value))
        {
            return cookiesData;
        }

        cookiesData.Add(new ExecutionNameValuePair
        {
            Name = header.Value,
            IsSpecialName = true
        });

        return cookiesData;    
    }

    /// <summary>
    /// For each response cookie, sorted by name, adds a bold title row followed by twelve attribute
    /// rows. A response with no cookies yields only the section title.
    /// </summary>
    public List<ExecutionNameValuePair> PrepareDetailedCookiesData()
    {
        List<ExecutionNameValuePair> cookiesData = new List<ExecutionNameValuePair>
        {
            new ExecutionNameValuePair
            {
                Name = FormStrings.cookiesDetailed,
                IsTitle = true,
                BreakBefore = true,
                IsBold = true
            }
        };

        // The counter is used only to leave BreakBefore off the first cookie's title, which
        // directly follows the section title. Every later cookie title gets a break.
        int index = 0;
            
        foreach (DisplayCookie cookie in ExecutionData.ResponseData.DisplayCookies.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList())
        {
            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = cookie.Name,
                IsTitle = true,
                BreakBefore = index != 0,
                IsBold = true
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieValue,
                Value = cookie.Value
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieTime,
                Value = cookie.TimeStamp.ToString(CultureInfo.CurrentCulture)
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieComment,
                Value = cookie.Comment
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieCommentUri,
                Value = cookie.CommentUri
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieDomain,
                Value = cookie.Domain
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookiePath,
                Value = cookie.Path
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookiePort,
                Value = cookie.Port
            });

            // Version and the timestamp are formatted with the current culture. Boolean attributes
            // below become the localized yes and no strings.
            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieVersion,
                Value = cookie.Version.ToString(CultureInfo.CurrentCulture)
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieHttpOnly,
                Value = cookie.HttpOnly ? FormStrings.yes : FormStrings.no
            });

            // DateTime.MinValue marks an unset expiry and is shown as an empty value rather than
            // as that date.
            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieExpires,
                Value = cookie.Expires == DateTime.MinValue ? string.Empty : cookie.Expires.ToString(CultureInfo.CurrentCulture)
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieDiscard,
                Value = cookie.Discard ? FormStrings.yes : FormStrings.no
            });

            cookiesData.Add(new ExecutionNameValuePair
            {
                Name = FormStrings.cookieSecure,
                Value = cookie.Secure ? FormStrings.yes : FormStrings.no
            });

            index++;
        }
            
        return cookiesData;    
    }

    /// <summary>
    /// Null and int.MinValue both mean no duration and return empty text. Exactly 0 returns the
    /// less-than-one-millisecond text, and any other value, negative ones included, is passed to
    /// MilliSecondsToSeconds.
    /// </summary>
    public string FormatDuration(int? duration)
    {
        if (duration == null || duration == int.MinValue)
        {
            return string.Empty;
        }

        return duration == 0 ? FormStrings.lessThanOneMs : DateTimeUtils.MilliSecondsToSeconds((int) duration);
    }

    /// <summary>
    /// Uses the same empty-value rule as FormatDuration. Any other code is written as a plain
    /// integer, so 404 gives "404".
    /// </summary>
    public string FormatStatusCode(int? statusCode)
    {
        if (statusCode == null || statusCode == int.MinValue)
        {
            return string.Empty;
        }

        return statusCode.ToString();
    }

    /// <summary>
    /// The stored time is treated as UTC: it is converted to local time and then formatted with the
    /// given pattern in the current culture. Null or DateTime.MinValue returns an empty string
    /// instead.
    /// </summary>
    public string PrepareExecutionTime(string format)
    {
        return ExecutionData.ExecutionTimeUtc == null || ExecutionData.ExecutionTimeUtc.Value == DateTime.MinValue ? string.Empty : ExecutionData.ExecutionTimeUtc.Value.ToLocalTime().ToString(format);
    }
}
