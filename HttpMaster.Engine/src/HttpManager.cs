/*
 * Sends one HTTP request for an execution and writes the outcome back into ExecutionData, which
 * must be set before Execute is called. Execute first takes a client from
 * EngineData.CachedClients, keyed by proxy, client certificates, redirect, decompression and
 * authentication settings, and builds one when none matches. It then builds the message through
 * CreateRequest and CreateContent, which also record the sent headers and the body size in the
 * request data. It sends with a timeout linked to the caller's token, and ReadResponse copies
 * status, headers, cookies and the server certificate cached by the client. The client cache and
 * the certificate cache live in EngineData, so every HttpManager instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Engine
{
    /// <summary>
    /// Sends the request of one execution and fills the response data of that execution
    /// </summary>
    public class HttpManager
    {
        /// <summary>
        /// Holds the logic that parses the received cookies
        /// </summary>
        private readonly CookieManager _cookieManager = new CookieManager();

        /// <summary>
        /// Holds the execution data to send and fill
        /// </summary>
        public ExecutionData ExecutionData { private get; set; }

        /// <summary>
        /// Holds the proxy to send the request through; an empty address uses no specified proxy
        /// </summary>
        public Proxy Proxy { private get; set; }

        /// <summary>
        /// Flag that indicates if commented headers and multi-part rows are left out
        /// </summary>
        public bool HandleComments { private get; set; }

        /// <summary>
        /// Sends the request. A request that fails or times out is completed with its error
        /// message and no status code; only the given token cancels it.
        /// </summary>
        /// <param name="token">Holds the token that cancels the execution</param>
        /// <returns>Returns the outcome of the request</returns>
        public async Task<GlobalValues.RequestOutcomeEnum> Execute(CancellationToken token)
        {
            // Created before the try so the finally block can read it; when a failure comes before
            // Start, Duration is recorded as 0.
            var stopwatch = new Stopwatch();
            // Stamped before anything can fail, so failed and canceled executions also carry a
            // start time.
            ExecutionData.ExecutionTimeUtc = DateTime.UtcNow;
            try
            {
                // Loading a client certificate can throw here; that error reaches the general
                // handler and ends as the execution's error message.
                CachedClient cachedClient = GetClient();
                // Disposing the message also disposes its content; building it can raise
                // InvalidUploadFileException from CreateContent.
                using (HttpRequestMessage request = CreateRequest())
                using (var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(token))
                {
                    // The timeout is applied per request, because the cached client is shared by
                    // requests with other timeouts.
                    timeoutSource.CancelAfter(TimeSpan.FromSeconds(ExecutionData.RequestData.Timeout));
                    // Timing starts only once client and message are ready, so Duration covers
                    // sending and receiving, not setup.
                    stopwatch.Start();
                    // ResponseContentRead buffers the whole body before SendAsync returns, so the
                    // timeout token also limits the download.
                    using (HttpResponseMessage response = await cachedClient.Client.SendAsync(request, HttpCompletionOption.ResponseContentRead, timeoutSource.Token))
                    {
                        // The content is already buffered, so this reads from memory and needs no
                        // token.
                        byte[] body = await response.Content.ReadAsByteArrayAsync();
                        // Stopped before ReadResponse, so parsing headers, cookies and the
                        // certificate does not add to Duration.
                        stopwatch.Stop();
                        ReadResponse(response, body);
                    }
                }
            }
            catch (Exception) when (token.IsCancellationRequested)
            {
                // The filter tests the caller's token, so any failure after the user cancels,
                // including a timeout racing the cancel, yields Canceled with no error message;
                // the finally block still records Duration.
                return GlobalValues.RequestOutcomeEnum.Canceled;
            }
            catch (OperationCanceledException)
            {
                // Reached only when the caller's token is not canceled, so the cancellation came
                // from CancelAfter; the client's own timeout is infinite and cannot cause it.
                ExecutionData.ErrorMessage = Messages.requestTimeout;
            }
            catch (InvalidUploadFileException exc)
            {
                // Caught before the general handler so the prepared file message is shown as it
                // is, not combined with inner messages.
                ExecutionData.ErrorMessage = exc.ExceptionMessage;
            }
            catch (Exception exc)
            {
                // On every error path no status code is written, so the status code is left as it
                // was.
                ExecutionData.ErrorMessage = ExceptionUtils.CombineExceptionMessage(exc);
            }
            finally
            {
                ExecutionData.Duration = (int)stopwatch.ElapsedMilliseconds;
            }
            // Errors also return Completed; they are told apart from successes by ErrorMessage and
            // the missing status code.
            return GlobalValues.RequestOutcomeEnum.Completed;
        }

        #region client
        /// <summary>
        /// Gets the cached client for the request options, creating it when none exists
        /// </summary>
        private CachedClient GetClient()
        {
            RequestData requestData = ExecutionData.RequestData;
            bool useProxy = Proxy != null && !string.IsNullOrWhiteSpace(Proxy.ProxyAddress);
            bool useAuthentication = requestData.UseAuthentication && !string.IsNullOrWhiteSpace(requestData.AuthenticationCredentials);
            // Paths are resolved against BasePath; a null certificate list counts as empty.
            List<string> certificateFiles = (requestData.ItemCertificates ?? new List<Certificate>())
                .Select(x => InputOutputUtils.CreateFullFilePath(requestData.BasePath, x.Filename)).ToList();
            // The passwords are part of the key, so items that differ only in credentials never
            // share a client. The timeout is not part of it, which is why Execute applies the
            // timeout per request.
            var requestDefinition = new RequestDefinition(
                useProxy ? string.Join("|", Proxy.ProxyAddress, Proxy.AuthenticationScheme, Proxy.UserName, Proxy.Password, Proxy.Domain) : null,
                certificateFiles.Count > 0 ? string.Join("|", certificateFiles) : null,
                requestData.AllowRedirect,
                requestData.AutomaticDecompression,
                useAuthentication ? string.Join("|", requestData.AuthenticationCredentials, requestData.AuthenticationUserName, requestData.AuthenticationPassword, requestData.AuthenticationDomain) : null);
            // A reused client keeps the handler settings it was built with; only options inside
            // the key can differ between requests.
            if (EngineData.CachedClients.TryGetValue(requestDefinition, out CachedClient cachedClient))
            {
                return cachedClient;
            }

            var handler = new HttpClientHandler
            {
                AllowAutoRedirect = requestData.AllowRedirect,
                AutomaticDecompression = requestData.AutomaticDecompression ? DecompressionMethods.GZip | DecompressionMethods.Deflate : DecompressionMethods.None,
                // Cookies are sent and read by the engine itself.
                UseCookies = false
            };
            if (useProxy)
            {
                handler.Proxy = DataProcedures.CreateWebProxy(Proxy);
                handler.UseProxy = true;
            }
            if (useAuthentication)
            {
                // The scheme is found by name without regard to case; an unknown name is handled
                // like one that needs credentials.
                AuthenticationCredentials credentials = GlobalValues.AuthenticationCredentials.FirstOrDefault(x => string.Compare(x.Name, requestData.AuthenticationCredentials, StringComparison.OrdinalIgnoreCase) == 0);
                if (credentials == null || credentials.RequiresCredentials)
                {
                    // The three-argument credential is used only when a domain is given; otherwise
                    // user name and password alone.
                    handler.Credentials = string.IsNullOrEmpty(requestData.AuthenticationDomain)
                        ? new NetworkCredential(requestData.AuthenticationUserName, requestData.AuthenticationPassword)
                        : new NetworkCredential(requestData.AuthenticationUserName, requestData.AuthenticationPassword, requestData.AuthenticationDomain);
                }
                else
                {
                    // A scheme that needs no credentials authenticates as the account running the
                    // process.
                    handler.UseDefaultCredentials = true;
                }
                // After the first successful authentication, later requests send the Authorization
                // header without waiting for a challenge.
                handler.PreAuthenticate = true;
            }
            List<X509Certificate2> certificates = null;
            if (certificateFiles.Count > 0)
            {
                certificates = new List<X509Certificate2>();
                // certificateFiles is not empty only when ItemCertificates is not null, so this
                // loop cannot meet a null list.
                foreach (Certificate certificate in requestData.ItemCertificates)
                {
                    string file = InputOutputUtils.CreateFullFilePath(requestData.BasePath, certificate.Filename);
                    // A certificate with a password is read as PKCS#12, otherwise as a single
                    // certificate, as the certificate manager does.
                    certificates.Add(string.IsNullOrWhiteSpace(certificate.Password)
                        ? new X509Certificate2(file)
                        : new X509Certificate2(file, EncryptionUtils.Decrypt(certificate.Password)));
                }
                // Manual makes the handler offer only the certificates added here.
                handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                handler.ClientCertificates.AddRange(certificates.ToArray());
            }

            // The infinite timeout keeps HttpClient's default 100 seconds from cutting requests
            // that are given a longer timeout.
            var client = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan };
            cachedClient = new CachedClient(client, handler, certificates);
            // The server certificate is seen only when a connection is opened, so it is kept for
            // the later requests that reuse the connection.
            cachedClient.CertificateValidationTriggered += (sender, e) => EngineData.CachedHttpsCertificates[e.UrlKey] = e.Certificate;
            // The client is cached only after it was built without error, so a certificate that
            // fails to load is tried again by the next execution.
            EngineData.CachedClients.Add(requestDefinition, cachedClient);
            return cachedClient;
        }
        #endregion

        #region request
        /// <summary>
        /// Creates the request message and records the headers sent in the request data
        /// </summary>
        private HttpRequestMessage CreateRequest()
        {
            RequestData requestData = ExecutionData.RequestData;
            // The content is created first so that custom content headers below can replace the
            // Content-Type it sets.
            var request = new HttpRequestMessage(new System.Net.Http.HttpMethod(requestData.Method), requestData.Url)
            {
                Content = CreateContent()
            };
            // A protocol that does not parse as a version keeps the message's default version.
            if (Version.TryParse(requestData.Protocol, out Version version))
            {
                request.Version = version;
            }
            foreach (Header header in requestData.ItemHeaders ?? new List<Header>())
            {
                // Rows with a blank name are always skipped; commented rows only when
                // HandleComments is set.
                if (string.IsNullOrWhiteSpace(header.Name) || (HandleComments && OtherUtils.IsRowCommented(header.Name)))
                {
                    continue;
                }
                // Content headers, such as Content-Type, are refused by the request headers and
                // replace the content's own.
                if (!request.Headers.TryAddWithoutValidation(header.Name, header.Value) && request.Content != null)
                {
                    // Removing first makes the user's value replace the header rather than add a
                    // second value; without a body, a refused header is dropped.
                    request.Content.Headers.Remove(header.Name);
                    request.Content.Headers.TryAddWithoutValidation(header.Name, header.Value);
                }
            }
            if (!requestData.KeepAlive)
            {
                request.Headers.ConnectionClose = true;
            }
            if (requestData.CookiesToSend != null && requestData.CookiesToSend.Count > 0)
            {
                // With UseCookies off in the handler, this header is sent as built, for example
                // "a=1; b=2".
                request.Headers.TryAddWithoutValidation("Cookie", string.Join("; ", requestData.CookiesToSend.Select(x => x.Name + "=" + x.Value)));
            }

            // Refilled last so the recorded list also holds the Connection and Cookie headers set
            // above, and replaces the list of any earlier run.
            requestData.Headers.Clear();
            requestData.Headers.AddRange(CreateExecutionHeaders(request.Headers, request.Content?.Headers));
            return request;
        }

        /// <summary>
        /// Creates the request body from its source: text, a file or multi-part data. No source
        /// sends no body.
        /// </summary>
        private HttpContent CreateContent()
        {
            RequestData requestData = ExecutionData.RequestData;
            string contentType = requestData.ContentType;
            byte[] body;
            switch (requestData.BodySource)
            {
                case (byte)GlobalValues.BodySourceType.Text:
                    // A null body sends an empty text body.
                    string text = requestData.DisplayBody ?? string.Empty;
                    if (OtherUtils.IsFormUrlEncodedBody(contentType))
                    {
                        text = OtherUtils.PrepareFormUrlEncodedBody(text);
                    }
                    body = DataConversionUtils.ConvertStringToByteArray(text, requestData.Encoding);
                    break;
                case (byte)GlobalValues.BodySourceType.File:
                    // An empty full path raises the upload exception; errors from reading an
                    // existing path reach Execute's general handler.
                    string file = InputOutputUtils.CreateFullFilePath(requestData.BasePath, requestData.DisplayBody);
                    if (string.IsNullOrEmpty(file))
                    {
                        throw new InvalidUploadFileException(string.Format(Messages.fileDoesNotExist, requestData.DisplayBody));
                    }
                    body = File.ReadAllBytes(file);
                    if (requestData.UploadAsBase64)
                    {
                        // The file bytes are sent as Base64 text in the request encoding, so 3
                        // file bytes become 4 characters.
                        body = DataConversionUtils.ConvertStringToByteArray(DataConversionUtils.ConvertByteArrayToBase64(body), requestData.Encoding);
                    }
                    break;
                case (byte)GlobalValues.BodySourceType.MultiPart:
                    var multiPartDataManager = new MultiPartDataManager
                    {
                        MultiPartData = requestData.BodyMultiPart ?? new List<MultiPartItem>(),
                        RequestEncoding = requestData.Encoding,
                        FormBoundary = "----" + Guid.NewGuid().ToString("N"),
                        HandleComments = HandleComments
                    };
                    multiPartDataManager.PrepareMultiPartData();
                    body = multiPartDataManager.BodyArray;
                    // A blank type gives "multipart/form-data; boundary=----…"; a user type such
                    // as "multipart/mixed" keeps its name and gets the boundary appended.
                    contentType = (string.IsNullOrWhiteSpace(contentType) ? "multipart/form-data" : contentType) + "; boundary=" + multiPartDataManager.FormBoundary;
                    break;
                default:
                    // With no body source BodySize is left unchanged and the message has no
                    // content.
                    return null;
            }
            // Counts the bytes actually sent, after encoding or Base64 conversion.
            requestData.BodySize = body.Length;
            var content = new ByteArrayContent(body);
            if (!string.IsNullOrWhiteSpace(contentType))
            {
                // Added without validation so a content type the header parser would refuse is
                // still sent.
                content.Headers.TryAddWithoutValidation("Content-Type", contentType);
            }
            return content;
        }
        #endregion

        #region response
        /// <summary>
        /// Fills the response data of the execution
        /// </summary>
        private void ReadResponse(HttpResponseMessage response, byte[] body)
        {
            ResponseData responseData = ExecutionData.ResponseData;
            ExecutionData.StatusCode = (int)response.StatusCode;
            ExecutionData.StatusDescription = response.ReasonPhrase;
            // After redirects the handler's request message holds the final address, so this is
            // the URL that answered.
            Uri responseUri = response.RequestMessage?.RequestUri ?? new Uri(ExecutionData.RequestData.Url);
            responseData.Url = responseUri.ToString();
            responseData.Method = response.RequestMessage?.Method.Method ?? ExecutionData.RequestData.Method;
            responseData.Protocol = response.Version.ToString();
            responseData.ContentType = response.Content.Headers.ContentType?.MediaType;
            // Without a declared character set the body is read as UTF-8.
            string characterSet = response.Content.Headers.ContentType?.CharSet?.Trim('"');
            // Quotes around the character set are trimmed, so charset="ISO-8859-1" gives
            // ISO-8859-1; a missing or unsupported set gives utf-8.
            responseData.CharacterSet = !string.IsNullOrEmpty(characterSet) && OtherUtils.IsEncodingSupported(characterSet) ? characterSet : "utf-8";
            responseData.Body = body;
            responseData.BodySize = body.Length;
            responseData.Headers.Clear();
            responseData.Headers.AddRange(CreateExecutionHeaders(response.Headers, response.Content.Headers));

            // Cleared so cookies of an earlier run of the same data do not remain.
            responseData.DisplayCookies.Clear();
            if (response.Headers.TryGetValues("Set-Cookie", out IEnumerable<string> setCookies))
            {
                foreach (string setCookie in setCookies)
                {
                    // Cookies the parser cannot read come back as null and are left out.
                    DisplayCookie displayCookie = _cookieManager.ParseCookie(setCookie);
                    if (displayCookie != null)
                    {
                        responseData.DisplayCookies.Add(displayCookie);
                    }
                }
            }
            // Holds only name and value of each parsed cookie, in the same order as the displayed
            // ones.
            responseData.ReceivedCookies = responseData.DisplayCookies.Select(x => new HttpMaster.Data.Cookie { Name = x.Name, Value = x.Value }).ToList();

            // The server certificate, cached when its connection was opened
            responseData.CertificateExists = false;
            // Only https answers look up a certificate; with no cached entry CertificateExists
            // stays false and the other certificate fields are not changed.
            if (string.Compare(responseUri.Scheme, "https", StringComparison.OrdinalIgnoreCase) == 0 &&
                EngineData.CachedHttpsCertificates.TryGetValue(UrlUtils.PrepareKeyForCertificate(responseUri), out CertificateData certificate))
            {
                responseData.CertificateExists = certificate.CertificateExists;
                responseData.CertificateSubject = certificate.CertificateSubject;
                responseData.CertificateIssuer = certificate.CertificateIssuer;
                responseData.CertificateVersion = certificate.CertificateVersion;
                responseData.CertificateValidDate = certificate.CertificateValidDate;
                responseData.CertificateExpiryDate = certificate.CertificateExpiryDate;
                responseData.CertificateThumbprint = certificate.CertificateThumbprint;
                responseData.CertificateSerialNumber = certificate.CertificateSerialNumber;
                responseData.CertificateSignatureAlgorithm = certificate.CertificateSignatureAlgorithm;
            }
        }

        /// <summary>
        /// Lists the headers as they are written, one per name with its values joined, except
        /// Set-Cookie, which keeps one header per cookie
        /// </summary>
        private static IEnumerable<ExecutionHeader> CreateExecutionHeaders(params HttpHeaders[] headerCollections)
        {
            // Each line of the collection's text is split at its first colon only, so values
            // holding colons, such as times or URLs, stay whole. Set-Cookie is taken through
            // GetValues, so two cookies give two entries and commas in their dates do not join
            // them. A null collection, as for a message without content, is skipped.
            return headerCollections.Where(x => x != null).SelectMany(headers => headers.ToString()
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(new[] { ':' }, 2))
                .SelectMany(
                    header => string.Compare(header[0], "Set-Cookie", StringComparison.OrdinalIgnoreCase) == 0 ? headers.GetValues(header[0]) : new[] { header[1].Trim() },
                    (header, value) => new ExecutionHeader { Name = header[0], Value = value }));
        }
        #endregion
    }
}
