/*
 * Picks a serial number that no certificate from the options' issuer in the options' store already
 * uses. Find draws a random int and lists the store, while OnCertListValidation flags any
 * same-issuer certificate whose hex serial equals the draw. It repeats until a pass finds no
 * clash.
 */
using System;
using BranoMex.Common.Extensions;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class UniqueIssuerNumberFindStrategy : FindStrategy<int>
    {
        private int _uniqueSerialNumber;
        private bool _certificateExist;

        public UniqueIssuerNumberFindStrategy(ICertificateOptions certificateOptions) : base(certificateOptions)
        {
        }

        protected override bool CheckCertificate(CertmgrCertListEventArgs e)
        {
            // Matches on issuer alone, so a certificate with any subject counts toward a clash.
            return e.CertIssuer.EqualsOrdinalIgnoreCase(CertificateOptions.Issuer);
        }

        protected override void OnCertListValidation(object sender, CertmgrCertListEventArgs e)
        {
            if (!CheckCertificate(e))
            {
                return;
            }

            try
            {
                // The serial is read as hexadecimal, so 2A is 42. Up to eight hex digits fit, and
                // eight digits with the top bit set read as negative, for example FFFFFFFF as -1,
                // so negative draws can clash too.
                if (Convert.ToInt32(e.CertSerialNumber, 16) == _uniqueSerialNumber)
                {
                    _certificateExist = true;
                }
            }
            catch (FormatException)
            {
                // Serial numbers that are not valid hex cannot collide with the generated one.
            }
            catch (OverflowException)
            {
                // Serial numbers that do not fit into an int cannot collide with the generated one.
            }
        }

        public override int Find()
        {
            do
            {
                // Reset before each pass; otherwise a single clash would keep the loop running
                // forever.
                _certificateExist = false;
                // The GUID's hash gives a random value, which may be negative.
                _uniqueSerialNumber = Guid.NewGuid().GetHashCode();
                ListStoreCertificates(OnCertListValidation);
            } while (_certificateExist);

            return _uniqueSerialNumber;
        }
    }
}
