/*
 * Turns one project request into a curl command-line string. CreateCurlCommand first resolves the
 * request through RequestDataManager (project data, item data, the selected execution row,
 * internal variables and cookies) into _executionData. It then calls the Add* methods in a fixed
 * order, and each one appends a space-terminated fragment to a shared StringBuilder. The public
 * flags decide which options appear. EncloseCharacter wraps most values, and EscapeData escapes
 * characters inside them. The builder and the execution data are instance fields that every call
 * reuses.
 */
using HttpMaster.Data;
using HttpMaster.Global;
using System.Text;
using System.IO;

namespace HttpMaster.Engine;
public class CurlManager : BaseExecutionManager
{
    /// <summary>
    /// Reused by every call and cleared at the start of each build; 1000 is only the initial
    /// capacity.
    /// </summary>
    private readonly StringBuilder _curlCommandBuilder = new(1000);
    /// <summary>
    /// Assigned in CreateCurlCommand before any Add* method reads it, and every Add* method depends
    /// on it.
    /// </summary>
    private ExecutionData _executionData;
    /// <summary>
    /// The same empty instance is given as PreviousExecutionData on every call.
    /// </summary>
    private readonly ChainingData _emptyChainingData = new();
    public Proxy? Proxy { private get; set; }
    // As in HttpManager: the request window leaves out headers and multipart rows commented with "//".
    public bool HandleComments { get; set; }
    public bool ConnectionHeader { get; set; }
    public bool AlwaysIncludeMethod { get; set; }
    public bool Timeout { get; set; }
    public bool ConnectionTimeout { get; set; }
    public bool IgnoreCertificateErrors { get; set; }
    public bool MakeVerbose { get; set; }
    public bool MakeSilent { get; set; }
    public bool AppendExtension { get; set; }
    public bool EscapeDoubleQuotes { get; set; }
    public bool EscapeEncloseCharacter { get; set; }
    public bool ExcludeRedirect { get; set; }
    public bool ExcludeCompression { get; set; }
    public bool UseCompressedFlag { get; set; }
    public bool EncloseUrl { get; set; }
    public bool Protocol { get; set; }
    public bool IncludeResponseHeaders { get; set; }
    public bool IncludeClientCertificate { get; set; }
    public string? EncloseCharacter { get; set; }
    public string? EscapeCharacter { get; set; }

    public string CreateCurlCommand(string requestItemId, int executionIndex)
    {
        RequestDataManager dataManager = new() { CurrentProject = ExecutingProject };
        // First throws InvalidOperationException when no item's Id matches; the comparison ignores
        // case.
        ProjectItem item = ExecutingProject.ProjectItems.First(x => string.Compare(x.Id, requestItemId, StringComparison.OrdinalIgnoreCase) == 0);

        dataManager.AddProjectData();
        dataManager.PreviousExecutionData = _emptyChainingData;
        dataManager.CurrentProjectItem = item;
        dataManager.AddItemData(false, null, false);
        // Items with ManualExecutionCount always use row 0, whatever executionIndex is passed.
        dataManager.GetNextRequestData(item.ManualExecutionCount ? 0 : executionIndex);
        dataManager.HandleInternalProjectVariables();
        dataManager.AddCookies();
        _executionData = dataManager.ExecutionData;

        _curlCommandBuilder.Clear();

        AddCurl();
        AddUrl();
        AddMethod();
        AddHeaders();
        AddImplicitHeaders();
        AddCookies();
        AddAuthentication();
        AddProxy();
        AddTimeout();
        AddConnectionTimeout();
        AddProtocol();
        AddClientCertificate();
        AddFollowRedirects();
        AddIgnoreCertificateErrors();
        AddMakeVerbose();
        AddMakeSilent();
        AddIncludeResponseHeaders();
        AddBody();

        // Trim removes the trailing space left by the last fragment.
        return _curlCommandBuilder.ToString().Trim();
    }

    private void AddCurl()
    {
        _curlCommandBuilder.Append($"curl{(AppendExtension ? ".exe" : string.Empty)} ");
    }

    private void AddUrl()
    {
        void EncloseUrlString()
        {
            if (EncloseUrl)
            {
                _curlCommandBuilder.Append(EncloseCharacter);
            }
        }

        EncloseUrlString();
        // The URL is inserted as is, without going through EscapeData.
        _curlCommandBuilder.Append(_executionData.RequestData.Url);
        EncloseUrlString();
        _curlCommandBuilder.Append(' ');
    }

    private void AddMethod()
    {
        // Whether a method counts as default is up to OtherUtils.IsDefaultHttpMethod.
        // AlwaysIncludeMethod forces "-X" for every method.
        if (OtherUtils.IsDefaultHttpMethod(_executionData.RequestData.Method) && !AlwaysIncludeMethod)
        {
            return;
        }

        _curlCommandBuilder.Append($"-X {_executionData.RequestData.Method} ");
    }

    private void AddProtocol()
    {
        if (!Protocol)
        {
            return;
        }

        // "2.0" maps to "--http2". Any value other than the three listed, including null, falls
        // through to "--http3".
        string protocol = _executionData.RequestData.Protocol switch
        {
            "1.0" => "1.0",
            "1.1" => "1.1",
            "2.0" => "2",
            _ => "3"
        };

        _curlCommandBuilder.Append($"--http{protocol} ");
    }

    private void AddClientCertificate()
    {
        if (!IncludeClientCertificate)
        {
            return;
        }

        if (_executionData.RequestData.ItemCertificates == null || _executionData.RequestData.ItemCertificates.Any() == false)
        {
            return;
        }

        // Only the first certificate is written, even when the request has several.
        Certificate cert = _executionData.RequestData.ItemCertificates.First();
        _curlCommandBuilder.Append($"--cert {EncloseCharacter}{cert.Filename}{EncloseCharacter} ");

        if (!string.IsNullOrWhiteSpace(cert.Password))
        {
            // The stored password is decrypted and written into the command as is, without
            // EscapeData.
            _curlCommandBuilder.Append($"--pass {EncloseCharacter}{EncryptionUtils.Decrypt(cert.Password)}{EncloseCharacter} ");
        }

        string ext = Path.GetExtension(cert.Filename);
        // The .pfx and .p12 extensions are checked case-insensitively and get "--cert-type P12";
        // other files get no type option.
        if (ext.Equals(".pfx", StringComparison.OrdinalIgnoreCase) || ext.Equals(".p12", StringComparison.OrdinalIgnoreCase))
        {
            _curlCommandBuilder.Append($"--cert-type {"P12"} ");
        }
    }

    private void AddHeaders()
    {
        if (_executionData.RequestData.ItemHeaders == null || _executionData.RequestData.ItemHeaders.Any() == false)
        {
            return;
        }

        foreach (var header in _executionData.RequestData.ItemHeaders)
        {
            if (HandleComments && OtherUtils.IsRowCommented(header.Name))
            {
                continue;
            }

            var val = EscapeData(header.Value);
            _curlCommandBuilder.Append($"-H {EncloseCharacter}{header.Name}: {val}{EncloseCharacter} ");
        }
    }

    private void AddImplicitHeaders()
    {
        // A body source value of 2 suppresses the implicit Content-Type header.
        bool useFileAsBody = _executionData.RequestData.BodySource.HasValue && _executionData.RequestData.BodySource.Value == 2;
        string? contentType = _executionData.RequestData.ContentType;

        // The request's ContentType is only added when the user has not given a Content-Type
        // header, compared case-insensitively.
        if (!useFileAsBody && !string.IsNullOrWhiteSpace(contentType) && !IsHeaderAlreadyIncluded("Content-Type"))
        {
            _curlCommandBuilder.Append($"-H {EncloseCharacter}Content-Type: {contentType}{EncloseCharacter} ");
        }

        if (!IsHeaderAlreadyIncluded("Connection") && ConnectionHeader)
        {
            // KeepAlive true gives "Connection: Keep-alive", and false gives "Connection: Close".
            string val = _executionData.RequestData.KeepAlive ? "Keep-alive" : "Close";
            _curlCommandBuilder.Append($"-H {EncloseCharacter}Connection: {val}{EncloseCharacter} ");
        }

        // Compression is requested either by the --compressed flag or by an explicit
        // Accept-Encoding header, never both. An explicit Accept-Encoding header suppresses both.
        if (!ExcludeCompression && _executionData.RequestData.AutomaticDecompression && !IsHeaderAlreadyIncluded("Accept-Encoding"))
        {
            if (UseCompressedFlag)
            {
                _curlCommandBuilder.Append($"--compressed ");
            }
            else
            {
                _curlCommandBuilder.Append($"-H {EncloseCharacter}Accept-Encoding: gzip, deflate{EncloseCharacter} ");
            }
        }
    }

    private void AddCookies()
    {
        if (_executionData.RequestData.CookiesToSend == null || _executionData.RequestData.CookiesToSend.Any() == false)
        {
            return;
        }

        var cookies = new List<string>();
        foreach (var cookie in _executionData.RequestData.CookiesToSend)
        {
            // Values are escaped but names are not. Pairs are joined with ";" and no space, giving
            // "a=1;b=2".
            cookies.Add($"{cookie.Name}={EscapeData(cookie.Value)}");
        }

        string cokieHeader = string.Join(";", cookies);
        _curlCommandBuilder.Append($"-b {EncloseCharacter}{cokieHeader}{EncloseCharacter} ");
    }

    private void AddAuthentication()
    {
        if (_executionData.RequestData.UseAuthentication)
        {
            // Request passwords go in with isPasswordEncryped false, so CreateLogin uses them as
            // given. Proxy passwords pass true and are decrypted.
            string? login = CreateLogin(_executionData.RequestData.AuthenticationCredentials, _executionData.RequestData.AuthenticationUserName, _executionData.RequestData.AuthenticationPassword,
                false, _executionData.RequestData.AuthenticationDomain);
            if (!string.IsNullOrWhiteSpace(login))
            {
                string temp = string.Format("-u {0} ", login);
                // With "Default" credentials and a double-quote enclose character, this produces
                // `--negotiate -u ":" `.
                if (string.Compare(_executionData.RequestData.AuthenticationCredentials, "Default", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    temp = "--negotiate " + temp;
                }

                _curlCommandBuilder.Append(temp);
            }
        }
    }

    private void AddProxy()
    {
        if (Proxy != null)
        {
            // The proxy address is written without enclose characters.
            _curlCommandBuilder.Append($"-x {Proxy.ProxyAddress} ");
            string? login = CreateLogin(Proxy.AuthenticationScheme, Proxy.UserName, Proxy.Password, true, Proxy.Domain);
            if (!string.IsNullOrWhiteSpace(login))
            {
                string temp = $"-U {login} ";
                if (string.Compare(Proxy.AuthenticationScheme, "Default", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    temp = "--proxy-negotiate " + temp;
                }

                _curlCommandBuilder.Append(temp);
            }
        }
    }

    private void AddTimeout()
    {
        if (Timeout)
        {
            // RequestData.Timeout is written unchanged here, and the same value is used for
            // --connect-timeout.
            _curlCommandBuilder.Append($"-m {_executionData.RequestData.Timeout} ");
        }
    }

    private void AddConnectionTimeout()
    {
        if (ConnectionTimeout)
        {
            _curlCommandBuilder.Append($"--connect-timeout {_executionData.RequestData.Timeout} ");
        }
    }

    private void AddFollowRedirects()
    {
        if (!ExcludeRedirect && _executionData.RequestData.AllowRedirect)
        {
            _curlCommandBuilder.Append("-L ");
        }
    }

    private void AddIgnoreCertificateErrors()
    {
        if (IgnoreCertificateErrors)
        {
            _curlCommandBuilder.Append("-k ");
        }
    }

    private void AddMakeVerbose()
    {
        if (MakeVerbose)
        {
            _curlCommandBuilder.Append("-v ");
        }
    }

    private void AddMakeSilent()
    {
        if (MakeSilent)
        {
            _curlCommandBuilder.Append("-s ");
        }
    }

    private void AddIncludeResponseHeaders()
    {
        if (IncludeResponseHeaders)
        {
            _curlCommandBuilder.Append("-i ");
        }
    }

    private void AddBody()
    {
        string body = string.Empty;
        byte? bodySource = _executionData.RequestData.BodySource;
        string? rawBody = _executionData.RequestData.DisplayBody;
        string? contentType = _executionData.RequestData.ContentType;

        // A missing body source or NoBody adds no data option.
        if (!bodySource.HasValue || bodySource.Value == (byte)BodyDataSource.NoBody)
        {
            return;
        }

        switch (bodySource.Value)
        {
            case (byte)BodyDataSource.TextBody:
                // Text bodies are changed in order: form-url-encoded preparation, then XML or JSON
                // formatting for non-blank bodies, then escaping.
                body = rawBody;

                if (OtherUtils.IsFormUrlEncodedBody(contentType!))
                {
                    body = OtherUtils.PrepareFormUrlEncodedBody(body);
                }

                if (OtherUtils.IsXmlBody(contentType) && !string.IsNullOrWhiteSpace(body))
                {
                    body = DataFormattingUtils.FormatXml(body, true, false, true);
                }

                if (OtherUtils.IsJsonBody(contentType) && !string.IsNullOrWhiteSpace(body))
                {
                    body = DataFormattingUtils.FormatJson(body, true);
                }

                body = EscapeData(body);

                _curlCommandBuilder.Append($"--data-raw {EncloseCharacter}{body}{EncloseCharacter} ");
                break;

            case (byte)BodyDataSource.File:
                // In Base64 mode the file is read now and its content goes inline into the
                // command. Otherwise an "@path" argument is written, and curl reads the file when
                // the command runs.
                if (_executionData.RequestData.UploadAsBase64)
                {
                    body = GetFileAsBase64(rawBody);
                    _curlCommandBuilder.Append($"--data-raw {EncloseCharacter}{body}{EncloseCharacter} ");
                }
                else
                {
                    body = PrepareFilename(rawBody);
                    _curlCommandBuilder.Append($"--data-binary {EncloseCharacter}{body}{EncloseCharacter} ");
                }

                break;

            case (byte)BodyDataSource.MultipartForm:
                if (_executionData.RequestData.BodyMultiPart != null)
                {
                    foreach (var item in _executionData.RequestData.BodyMultiPart)
                    {
                        if (HandleComments && OtherUtils.IsRowCommented(item.Name))
                        {
                            continue;
                        }

                        string name = item.Name;
                        string val = item.Value;
                        string type = string.Empty;

                        if (item.IsFile)
                        {
                            val = PrepareFilename(val);
                        }

                        if (!string.IsNullOrWhiteSpace(item.ContentType))
                        {
                            type = $";type={item.ContentType}";
                        }

                        // Escaping happens after the '@' prefix is added. The type suffix sits
                        // outside val, giving a fragment such as -F "file=@a.txt;type=text/plain".
                        val = EscapeData(val);

                        body += $"-F {EncloseCharacter}{name}={val}{type}{EncloseCharacter} ";
                    }

                    _curlCommandBuilder.Append(body);
                }

                break;
        }
    }

    private bool IsHeaderAlreadyIncluded(string headerName)
    {
        // A null ItemHeaders list counts as having no headers.
        return _executionData.RequestData.ItemHeaders?.Select(x => x.Name).Contains(headerName, StringComparer.CurrentCultureIgnoreCase) == true;
    }

    private string? CreateLogin(string scheme, string username, string password, bool isPasswordEncryped, string? domain)
    {
        // default credentials will come as string.empty:string.empty
        if (string.Compare(scheme, "Default", StringComparison.OrdinalIgnoreCase) == 0)
        {
            return $"{EncloseCharacter}{string.Empty}:{string.Empty}{EncloseCharacter}";
        }

        if (string.Compare(scheme, "Network", StringComparison.OrdinalIgnoreCase) == 0)
        {
            string? user = (!string.IsNullOrEmpty(domain) ? domain + "\\" : string.Empty) + username;
            string? pass = password;

            if (isPasswordEncryped)
            {
                pass = EncryptionUtils.Decrypt(password);
            }

            return $"{EncloseCharacter}{user}:{EscapeData(pass)}{EncloseCharacter}";
        }

        return string.Empty;
    }

    private string GetFileAsBase64(string filename)
    {
        // get file contents
        using (FileStream fs = File.OpenRead(filename))
        {
            // convert contents to base 64 text
            return DataConversionUtils.ConvertByteArrayToBase64(DataConversionUtils.StreamToByteArray(fs));
        }
    }

    private string PrepareFilename(string filename)
    {
        // The '@' is added only when missing, so "@a.bin" stays as it is and "a.bin" becomes
        // "@a.bin".
        return filename.StartsWith("@", StringComparison.Ordinal) ? filename : "@" + filename;
    }

    /// <summary>
    /// The enclose character is escaped first when EscapeEncloseCharacter is set. Double quotes are
    /// escaped separately when EscapeDoubleQuotes is set.
    /// </summary>
    private string EscapeData(string data)
    {
        if (EscapeEncloseCharacter)
        {
            data = DataFormattingUtils.EscapeString(data, EncloseCharacter!, EscapeCharacter);
        }

        // The comparison ignores case. When the enclose character is a double quote and was
        // already escaped above, the method returns early so quotes are not escaped twice.
        bool arg = string.Compare(EncloseCharacter, "\"", true) == 0;

        if (EscapeEncloseCharacter && arg)
        {
            return data;
        }

        if (EscapeDoubleQuotes)
        {
            data = DataFormattingUtils.EscapeString(data, "\"", EscapeCharacter);
        }

        return data;
    }
}
