/*
 * Reads the descriptive fields of a certificate into a CertificateData record, whether the
 * certificate is loaded from a file or copied from an existing certificate object. Both public
 * overloads go through one private loader that never throws: any failure to load or read the
 * certificate yields a record with CertificateExists set to false.
 */
using HttpMaster.Data;
using System.Security.Cryptography.X509Certificates;

namespace HttpMaster.Engine
{
    public class CertificateManager
    {
        public CertificateData GetCertificateData(string path, string password)
        {
            return GetCertificate(path, password, null);
        }

        public CertificateData GetCertificateData(X509Certificate existingCertificate)
        {
            return GetCertificate(null, null, existingCertificate);
        }

        private CertificateData GetCertificate(string? path, string? password, X509Certificate? existingCertificate)
        {
            CertificateData certData = new();
            try
            {
                X509Certificate2? cert;
                if (existingCertificate != null)
                    cert = new X509Certificate2(existingCertificate);
                else
                {
                    // A blank or whitespace-only password means the file is loaded without a
                    // password.
                    if (string.IsNullOrWhiteSpace(password))
                        cert = new X509Certificate2(path);
                    else
                        cert = new X509Certificate2(path, password);
                }

                // The copy is disposed once its fields are read, so the returned data holds no
                // certificate handle and the caller's certificate stays open.
                using (cert)
                {
                    certData.CertificateExists = true;
                    certData.CertificateSubject = cert.Subject;
                    certData.CertificateIssuer = cert.Issuer;
                    certData.CertificateVersion = cert.Version;
                    certData.CertificateValidDate = cert.NotBefore;
                    certData.CertificateExpiryDate = cert.NotAfter;
                    certData.CertificateThumbprint = cert.Thumbprint;
                    certData.CertificateSerialNumber = cert.SerialNumber;
                    certData.CertificateSignatureAlgorithm = cert.SignatureAlgorithm?.FriendlyName;
                }
            }
            catch (Exception)
            {
                // Any fields set before the failure remain in the record, so CertificateExists is
                // the flag to check first.
                certData.CertificateExists = false;
            }

            return certData;
        }
    }
}
