// Part of the servers' stand-in: the certificate that aqicn.org's stand-in answers with.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Web
{
    public static class Certificate
    {
        /// <summary>
        /// A self-signed certificate for host, trusted through the current user's root store
        /// (which .NET on Linux trusts in-process); the one made on an earlier start is reused.
        /// </summary>
        public static X509Certificate2 ForHost(string host)
        {
            using X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            X509Certificate2 certificate = store.Certificates
                .Find(X509FindType.FindBySubjectName, host, false)
                .FirstOrDefault(found => found.HasPrivateKey && found.NotAfter > DateTime.Now);
            if (certificate == null)
            {
                using RSA key = RSA.Create(2048);
                CertificateRequest request = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
                names.AddDnsName(host);
                request.CertificateExtensions.Add(names.Build());
                certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
                store.Add(certificate);
            }
            return certificate;
        }
    }
}
