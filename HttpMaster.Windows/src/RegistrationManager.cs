/*
 * Wraps the licensing library to decide whether the application runs licensed or in trial. The
 * constructor builds the license provider from fixed license parameters and the application's
 * license folder, then loads any installed license and opens the registry-based trial monitor.
 * IsValidLicense reports whether a license was loaded, and TrialExpired and DaysInUse read the
 * trial monitor. InstallLicense checks a new key against the registration name before installing
 * it.
 */
using Infralution.Licensing.Forms;

using HttpMaster.Global;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Registration parameters of application
    /// </summary>
    internal class RegistrationManager
    {
        //params
        const int CheckSumLength = 5;

        //fields
        private readonly EncryptedLicenseProvider _licenseProvider;
        /// <summary>
        /// Loaded once in the constructor; installing a license later does not update this field,
        /// so IsValidLicense keeps its old value on this instance.
        /// </summary>
        private readonly EncryptedLicense _license;
        private readonly RegistryEvaluationMonitor _evaluationMonitor;

        //ctor
        public RegistrationManager()
        {
            // Parameter XML handed unchanged to the license provider.
            const string prov = @"<EncryptedLicenseParameters>
	          <ProductName>HttpMaster Professional 2</ProductName>
	          <RSAKeyValue>
	            <Modulus>hQQnn6qzLcZdZPFiCcodmOnnEY/OWaM9DQUFKB8EMBndDF/TvgPduwO2vpClJ7qrf7f8sUuEGcGTjyZfcbverN2JaUynGPCXT1/lBDMMoRnbQmbr2qwVWS/cZBPR4s/4OyAM+mbKfc+OsUoUhHY4jYqf00in2XJQoVc8fXtbdic=</Modulus>
	            <Exponent>AQAB</Exponent>
	          </RSAKeyValue>
	          <DesignSignature>CHiUADfZeCEbMXEd87J+eusIYl8UyoMp9X7Fw17BwVwMCGyjarSCF66NwqOmxI6VWJR3lSRR1BOU8Z92PFE1OdApmhyE70dOuFNtEHfy69oH1zB2fHyy+S5fx3w2WHczExSVIGq43MJaJ06D6t4sz7ZL790PbviuLZIyDfAlBYQ=</DesignSignature>
	          <RuntimeSignature>SV7vYU99/VR0R/rfj5eDdiM96V1OKyMrkqUS962XiC33Y+JPi6GGLU9XDcMiq37CWV8Pi+pR+buNbbOq9tSF6Z8+xGHyYU+VKdIDfkpmxKsgVMQAJ8vfPZoVOAceB/sid6KQyxdZlAKMX1mMo+/FXHwZ2anHHbjDarQUWPGCG4A=</RuntimeSignature>
	          <KeyStrength>7</KeyStrength>
	        </EncryptedLicenseParameters>";

            string folder = GlobalProcedures.GetApplicationLicenseFolder();

            _licenseProvider = new EncryptedLicenseProvider(prov, folder);

            _license = _licenseProvider.GetLicense();

            _evaluationMonitor = new RegistryEvaluationMonitor("w8TEcu8R");
        }

        //properties

        public bool IsValidLicense { get { return _license != null; } }

        /// <summary>
        /// True from the 31st day of use onward, or whenever the monitor reports its stored data as
        /// invalid.
        /// </summary>
        public bool TrialExpired
        {
            get
            {
                // check expiry
                return (_evaluationMonitor.DaysInUse > 30) || (_evaluationMonitor.Invalid);
            }
        }

        public int DaysInUse
        {
            get
            {
                return _evaluationMonitor.DaysInUse;
            }
        }

        //functions

        public bool InstallLicense(string licenseKey, string registrationName)
        {
            // Returns null when the key does not validate, and that case is rejected below.
            var lic = _licenseProvider.ValidateLicenseKey(licenseKey);

            // Computes a 5-character checksum of the registration name; it must match the
            // ProductInfo stored in the key, ignoring case.
            string checkSum = LicenseUtilities.Checksum(registrationName, CheckSumLength, true);

            if (lic == null || (string.Compare(checkSum, lic.ProductInfo, System.StringComparison.OrdinalIgnoreCase) != 0))
            {
                return false;
            }

            // Runs only after both checks pass, so a key is installed only when it matches the
            // given name.
            _licenseProvider.InstallLicense(licenseKey);

            return true;
        }
    }
}
