/*
 * Finds a matching 1024-bit RSA server certificate with a private key whose validity period is the
 * given number of days, give or take one. The last such certificate listed is returned.
 */
using BranoMex.Common.Extensions;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class OldServerCertificateFindStrategy : ServerCertificateFindStrategy
    {
        private readonly int _certDaysValidation;

        public OldServerCertificateFindStrategy(ICertificateOptions certificateOptions, int certDaysValidation) 
            : base(certificateOptions)
        {
            _certDaysValidation = certDaysValidation;
        }

        protected override void OnCertListValidation(object sender, CertmgrCertListEventArgs e)
        {
            if (!CheckCertificate(e))
            {
                return;
            }

            Certificate certificate;
            if (!CreateCertificateAndValidate(e.CertEncodedB, out certificate))
            {
                return;
            }

            // The int cast truncates the span to whole days, so 1999.9 days counts as 1999.
            var certTimeSpan = (int) (certificate.ExpirationDate.ParseDateTime() -
                                certificate.EffectiveDate.ParseDateTime()).TotalDays;
            // Allows one day either side. With certDaysValidation 2000, spans of 1999, 2000 and
            // 2001 match, while 1998 does not.
            if (_certDaysValidation-1 <= certTimeSpan && certTimeSpan <= _certDaysValidation+1)
            {
                CertEncodedB = e.CertEncodedB;
            }
        }
    }
}
