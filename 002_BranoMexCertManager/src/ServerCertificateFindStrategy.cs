/*
 * Narrows matching for server certificates: besides subject and issuer, the listed entry must
 * report a private key. Subclasses call CreateCertificateAndValidate to open the bytes and check
 * the key.
 */
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public abstract class ServerCertificateFindStrategy : CertificateFindStrategy
    {
        protected ServerCertificateFindStrategy(ICertificateOptions certificateOptions) : base(certificateOptions)
        {
        }

        protected override bool CheckCertificate(CertmgrCertListEventArgs e)
        {
            return base.CheckCertificate(e) && e.HasPrivateKey;
        }

        protected bool CreateCertificateAndValidate(byte[] encodedB, out Certificate certificate)
        {
            certificate = new Certificate(CertificateOptions.StoreType, CertificateOptions.Store,
                                          CertificateOptions.StorePassword, encodedB);
            // Requires an available private key, a 1024-bit key and the RSA_RSA algorithm string.
            // Any other key size, such as 2048, fails the check.
            return certificate.PrivateKeyAvailable &&
                   certificate.PublicKeyLength == 1024 &&
                   certificate.PublicKeyAlgorithm == "RSA_RSA";
        }
    }
}
