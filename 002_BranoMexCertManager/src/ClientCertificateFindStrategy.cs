/*
 * Finds a certificate whose subject and issuer equal the options' values, ignoring case, with no
 * private-key or key checks. Each match overwrites CertEncodedB, so the last match listed is
 * returned.
 */
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class ClientCertificateFindStrategy : CertificateFindStrategy
    {
        public ClientCertificateFindStrategy(ICertificateOptions certificateOptions) : base(certificateOptions)
        {
        }

        protected override void OnCertListValidation(object sender, CertmgrCertListEventArgs e)
        {
            if (CheckCertificate(e))
            {
                CertEncodedB = e.CertEncodedB;
            }
        }
    }
}
