/*
 * Builds one command line for an external executable from settings that callers set through
 * write-only properties. A caller sets the properties first and then calls CreateCommand, which
 * reads them in a fixed order: executable, project, group, output, credentials, proxy, logging,
 * password flag, result and report. The finished string is stored in CreatedCommand. Every
 * argument comes from AddArgument as a space-led "name:value" pair, with the value optionally
 * wrapped in double quotes.
 */
using HttpMaster.Global;
using System.IO;

namespace HttpMaster.Engine;
public class CommandLineBuilder
{
    /// <summary>
    /// The getters are private, so the values are write-only from outside and are read only by
    /// CreateCommand.
    /// </summary>
    public string CommandLinePath { private get; set; }
    public string CommandLineExe { private get; set; }
    public string ProjectFile { private get; set; }
    public bool GroupEnabled { private get; set; }
    public string Group { private get; set; }
    public string OutputFolder { private get; set; }
    public string OutputFile { private get; set; }
    public bool AuthenticationEnabled { private get; set; }
    public string AuthenticationUsername { private get; set; }
    public string AuthenticationPassword { private get; set; }
    public string AuthenticationDomain { private get; set; }
    public bool ProxyEnabled { private get; set; }
    public string ProxyAddress { private get; set; }
    public bool ProxyAuthenticationEnabled { private get; set; }
    public string ProxyUsername { private get; set; }
    public string ProxyPassword { private get; set; }
    public string ProxyDomain { private get; set; }
    public bool EncryptPasswords { private get; set; }
    public bool LoggingEnabled { private get; set; }
    public bool ResultEnabled { private get; set; }
    public string ResultFolder { private get; set; }
    public string ResultFile { private get; set; }
    public string ResultFormat { private get; set; }
    public bool ReportEnabled { private get; set; }
    public string ReportFolder { private get; set; }
    public string ReportFile { private get; set; }
    /// <summary>
    /// Stays null until CreateCommand runs. Each call rebuilds it from scratch, because the
    /// executable part is assigned rather than appended.
    /// </summary>
    public string? CreatedCommand { get; private set; }

    public void CreateCommand()
    {
        // The combined path is wrapped in quotes. For example, folder "C:\Tools" and exe "run.exe"
        // become "C:\Tools\run.exe" in double quotes, so a space in the folder does not split it.
        string exe = Path.Combine(CommandLinePath, CommandLineExe);
        CreatedCommand = "\"" + exe + "\"";
        CreatedCommand += AddArgument("execute", ProjectFile, true);

        if (GroupEnabled)
        {
            CreatedCommand += AddArgument("group", Group, true);
        }

        // The output argument is always emitted, whatever the other flags say.
        string outputPath = Path.Combine(OutputFolder, OutputFile);
        CreatedCommand += AddArgument("output", outputPath, true);

        // Names and passwords are quoted: a user name such as "Jane Doe" is one argument.
        if (AuthenticationEnabled)
        {
            CreatedCommand += AddArgument("username", AuthenticationUsername, true);
            // With EncryptPasswords set, the password goes through EncryptionUtils.Encrypt before
            // it is quoted; otherwise the plain value is written.
            string? password = EncryptPasswords ? EncryptionUtils.Encrypt(AuthenticationPassword) : AuthenticationPassword;
            CreatedCommand += AddArgument("password", password, true);

            // The domain is only added when it is non-empty, so a blank domain leaves no empty
            // "domain:" argument.
            if (string.IsNullOrEmpty(AuthenticationDomain) == false)
            {
                CreatedCommand += AddArgument("domain", AuthenticationDomain, true);
            }
        }

        if (ProxyEnabled)
        {
            // Unlike the credentials, the proxy address is written without quotes.
            CreatedCommand += AddArgument("proxy", ProxyAddress, false);

            // Proxy credentials are only written inside the ProxyEnabled branch.
            if (ProxyAuthenticationEnabled)
            {
                CreatedCommand += AddArgument("proxy_username", ProxyUsername, true);
                string? proxyPassword = EncryptPasswords ? EncryptionUtils.Encrypt(ProxyPassword) : ProxyPassword;
                CreatedCommand += AddArgument("proxy_password", proxyPassword, true);

                if (string.IsNullOrEmpty(ProxyDomain) == false)
                {
                    CreatedCommand += AddArgument("proxy_domain", ProxyDomain, true);
                }
            }
        }

        // Booleans are lowercased, so true gives " logging:true". This argument is always present.
        CreatedCommand += AddArgument("logging", LoggingEnabled.ToString().ToLowerInvariant(), false);

        // Emitted only when some credential flag is set. For example, AuthenticationEnabled true
        // and EncryptPasswords false append " encrypted_passwords:false".
        if (AuthenticationEnabled || ProxyAuthenticationEnabled)
        {
            CreatedCommand += AddArgument("encrypted_passwords", EncryptPasswords.ToString().ToLowerInvariant(), false);
        }

        if (ResultEnabled)
        {
            string resultPath = Path.Combine(ResultFolder, ResultFile);
            CreatedCommand += AddArgument("result_file", resultPath, true);
            // The format is lowercased and unquoted, so "Xml" becomes " result_format:xml".
            CreatedCommand += AddArgument("result_format", ResultFormat.ToLowerInvariant(), false);
        }

        if (ReportEnabled)
        {
            string reportPath = Path.Combine(ReportFolder, ReportFile);
            CreatedCommand += AddArgument("report_file", reportPath, true);
        }
    }

    /// <summary>
    /// Returns " name:value", or " name:"value"" when quotes is true. For example, ("group", "A B",
    /// true) gives ` group:"A B"`. The leading space lets the results be concatenated directly.
    /// </summary>
    private string AddArgument(string name, string value, bool quotes)
    {
        string output = " ";
        output += name;
        output += ":";

        if (quotes)
        {
            output += "\"";
        }

        output += value;

        if (quotes)
        {
            output += "\"";
        }

        return output;
    }
}
