/*
 * Moves a product license between two storage forms: one the licensing library's provider reads
 * from the application license folder, and one kept as an encrypted key in the registry.
 * OldLicenseKeyExists caches the found key in _oldLicenseKey, so it must run before
 * ConvertLicense, which stores that key through CreateLicense. DeleteOldLicense then removes the
 * old folder and registry keys. InstallLicense checks a typed key and a registration-name checksum
 * before storing it, and NewLicenseKeyExists decrypts the stored key, records it in LicenseKeyUsed
 * and revalidates it.
 */
using System;
using System.IO;
using Infralution.Licensing.Forms;
using HttpMaster.Global;

namespace HttpMaster.Engine
{
	public class RegistrationManager
	{
		/// <summary>
		/// Character count of the registration-name checksum that InstallLicense compares with the
		/// license's ProductInfo.
		/// </summary>
		private const int CheckSumLength=5;

		private const String ValidationString="<EncryptedLicenseParameters>\r\n\t          " +
			"<ProductName>HttpMaster Professional 2</ProductName>\r\n\t          " +
			"<RSAKeyValue>\r\n\t            " +
			"<Modulus>hQQnn6qzLcZdZPFiCcodmOnnEY/OWaM9DQUFKB8EMBndDF/TvgPduwO2vpClJ7qrf7f8sUuEGcGTjyZfcbverN2JaUynGPCXT1/lBDMMoRnbQmbr2qwVWS/cZBPR4s/4OyAM+mbKfc+OsUoUhHY4jYqf00in2XJQoVc8fXtbdic=</Modulus>\r\n\t            " +
			"<Exponent>AQAB</Exponent>\r\n\t          " +
			"</RSAKeyValue>\r\n\t          " +
			"<DesignSignature>CHiUADfZeCEbMXEd87J+eusIYl8UyoMp9X7Fw17BwVwMCGyjarSCF66NwqOmxI6VWJR3lSRR1BOU8Z92PFE1OdApmhyE70dOuFNtEHfy69oH1zB2fHyy+S5fx3w2WHczExSVIGq43MJaJ06D6t4sz7ZL790PbviuLZIyDfAlBYQ=</DesignSignature>\r\n\t          " +
			"<RuntimeSignature>SV7vYU99/VR0R/rfj5eDdiM96V1OKyMrkqUS962XiC33Y+JPi6GGLU9XDcMiq37CWV8Pi+pR+buNbbOq9tSF6Z8+xGHyYU+VKdIDfkpmxKsgVMQAJ8vfPZoVOAceB/sid6KQyxdZlAKMX1mMo+/FXHwZ2anHHbjDarQUWPGCG4A=</RuntimeSignature>\r\n\t          " +
			"<KeyStrength>7</KeyStrength>\r\n\t        " +
			"</EncryptedLicenseParameters>";

		private String _oldLicenseKey;

		public String LicenseKeyUsed { get; private set;}

		public bool OldLicenseKeyExists()
		{
			EncryptedLicense encLicense=new EncryptedLicenseProvider(ValidationString, InputOutputUtils.GetApplicationLicenseFolder()).GetLicense();
			// Null means no old license was found, and _oldLicenseKey keeps its previous value.
			if (encLicense==null)
			{
				return false;
			}
			// If this never runs, ConvertLicense passes null to CreateLicense.
			_oldLicenseKey=encLicense.LicenseKey;
			return true;
		}

		public bool DeleteOldLicense()
		{
			try
			{
				String folder=Path.Combine(InputOutputUtils.GetApplicationWorkFolder(), "2");
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
				// The RM subkey goes before its parent Belsanex key.
				RegistryUtils.DeleteRegistryKey(@"Software\Belsanex", "RM");
				RegistryUtils.DeleteRegistryKey(@"Software", "Belsanex");
				return true;
			}
			catch {}
			// Any failure returns false, but steps already done are not undone, so the folder may
			// be gone while the registry keys remain.
			return false;
		}

		public bool NewLicenseKeyExists()
		{
			String enValue=RegistryUtils.GetRegistryKey(@"Software\Welvono\HttpMaster", "Id");
			if (String.IsNullOrEmpty(enValue))
			{
				return false;
			}
			// LicenseKeyUsed is set even when the validation below fails.
			LicenseKeyUsed=EncryptionUtils.Decrypt(enValue);
			return new EncryptedLicenseProvider(ValidationString, String.Empty).ValidateLicenseKey(LicenseKeyUsed)!=null;
		}

		public GlobalValues.InstallLicenseResultEnum InstallLicense(string licenseKey, string registrationName)
		{
			EncryptedLicense encLicense=new EncryptedLicenseProvider(ValidationString, String.Empty).ValidateLicenseKey(licenseKey);

			String checkSum=LicenseUtilities.Checksum(registrationName, CheckSumLength, true);
			// Case is ignored. A well-formed key whose checksum belongs to another name gets the
			// same LicenseInvalid result as a malformed key.
			if (encLicense==null || String.Compare(checkSum, encLicense.ProductInfo, StringComparison.OrdinalIgnoreCase)!=0)
			{
				return GlobalValues.InstallLicenseResultEnum.LicenseInvalid;
			}

			if (!CreateLicense(licenseKey))
			{
				return GlobalValues.InstallLicenseResultEnum.RegistrationFailed;
			}

			return GlobalValues.InstallLicenseResultEnum.Ok;
		}

		public bool UninstallLicense()
		{
			return RegistryUtils.DeleteRegistryKey(@"Software\Welvono", "HttpMaster");
		}

		public bool ConvertLicense()
		{
			return CreateLicense(_oldLicenseKey);
		}

		private static bool CreateLicense(String licenseKey)
		{
			String enValue=EncryptionUtils.Encrypt(licenseKey);
			if (!RegistryUtils.SetRegistryKey(@"Software\Welvono\HttpMaster", "Id", enValue))
			{
				return false;
			}
			// The result of this write is not checked, so CreateLicense returns true once the Id
			// value is stored.
			RegistryUtils.SetRegistryKey(@"Software\Welvono\HttpMaster", "Time", DateTime.Now.Ticks.ToString());
			return true;
		}
	}
}
