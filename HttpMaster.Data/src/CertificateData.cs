/*
 * A CertificateExists flag sits beside one certificate's subject, issuer, version, validity
 * window, thumbprint, serial number and signature algorithm, with no logic of its own.
 */
using System;

namespace HttpMaster.Data;

public class CertificateData
{
    public bool CertificateExists { get; set; }

    public string CertificateSubject { get; set; }

    public string CertificateIssuer { get; set; }

    public int CertificateVersion { get; set; }

    public DateTime CertificateValidDate { get; set; }

    public DateTime CertificateExpiryDate { get; set; }

    public string CertificateThumbprint { get; set; }

    public string CertificateSerialNumber { get; set; }

    public string CertificateSignatureAlgorithm { get; set; }
}
