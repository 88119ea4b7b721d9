/*
 * Sends one blocking HTTP request built from the settable properties and stores the decoded
 * response body in ResponseContent. CallUrl reads the address, method, optional headers, optional
 * body and optional proxy, waits synchronously on HttpClient, and throws through
 * EnsureSuccessStatusCode when the status is not a success code. The body is read as raw bytes and
 * decoded with the encoding named in ResponseEncoding. Every input must be set before CallUrl
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Engine;

public class UrlCaller
{
    public Uri InternetAddress { private get; set; }

    public string Method { private get; set; }

    public string RequestContent { private get; set; }

    public string RequestEncoding { private get; set; }

    public string RequestContentType { private get; set; }

    public Dictionary<string, string> RequestHeaders { private get; set; }

    public string ResponseContent { get; private set; }

    public string ResponseEncoding { get; set; }

    public int? Timeout { get; set; }

    public Proxy Proxy { private get; set; }

    public void CallUrl()
    {
        // A new handler and client are built on every call, so proxy and timeout settings apply to
        // this request only.
        var handler = new HttpClientHandler();

        // Configure proxy
        if (Proxy is not null && !string.IsNullOrWhiteSpace(Proxy.ProxyAddress))
        {
            handler.Proxy = DataProcedures.CreateWebProxy(Proxy);
        }

        using var httpClient = new HttpClient(handler);
        // A null Timeout means 30 seconds; a Timeout of 5 gives a five-second limit.
        httpClient.Timeout = TimeSpan.FromSeconds(Timeout ?? 30);

        using var httpRequestMessage = new HttpRequestMessage(new System.Net.Http.HttpMethod(Method), InternetAddress);

        // Copy headers
        if (RequestHeaders is not null)
        {
            foreach (var kvp in RequestHeaders)
            {
                // These go to the request headers. The content type is set on the content object
                // below instead.
                httpRequestMessage.Headers.Add(kvp.Key, kvp.Value);
            }
        }

        // Set content body if present
        if (!string.IsNullOrWhiteSpace(RequestContent))
        {
            // The body is encoded with RequestEncoding. It is attached only when RequestContent
            // has non-whitespace text.
            var requestBytes = RequestContent.ConvertStringToByteArray(RequestEncoding);
            var content = new ByteArrayContent(requestBytes);
            // RequestContentType must hold a valid media type whenever a body is sent, or this
            // constructor throws.
            content.Headers.ContentType = new MediaTypeHeaderValue(RequestContentType);
            httpRequestMessage.Content = content;
        }

        using var response = httpClient.SendAsync(httpRequestMessage).GetAwaiter().GetResult();
        // When this throws, ResponseContent keeps its previous value.
        response.EnsureSuccessStatusCode();

        // Read body as raw bytes and decode with the specified encoding
        var responseBytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
        // Decoding the raw bytes with the named encoding ignores any charset the server declared.
        ResponseContent = Encoding.GetEncoding(ResponseEncoding).GetString(responseBytes);
    }
}
