/*
 * Finds a server certificate that matches on subject and issuer and has a private key, and whose
 * bytes open as a 1024-bit RSA certificate with an available private key. The last such
 * certificate listed is returned.
 */
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class NewServerCertificateFindStrategy : ServerCertificateFindStrategy
    {
        public NewServerCertificateFindStrategy(ICertificateOptions certificateOptions)
            : base(certificateOptions)
        {
        }

        protected override void OnCertListValidation(object sender, CertmgrCertListEventArgs e)
        {
            if (!CheckCertificate(e))
            {
                return;
            }

            Certificate certificate;
            if (CreateCertificateAndValidate(e.CertEncodedB, out certificate))
            {
                CertEncodedB = e.CertEncodedB;
            }
        }
    }
}
