/*
 * Base for strategies that look for one certificate in a store and return its encoded bytes. A
 * subclass's OnCertListValidation sets CertEncodedB for each match while the store is listed, and
 * Find turns a miss into an exception.
 */
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public abstract class CertificateFindStrategy : FindStrategy<byte[]>
    {
        /// <summary>
        /// Stays null unless a listed certificate matches. When several match, each one overwrites
        /// it, so the last one listed wins.
        /// </summary>
        protected byte[] CertEncodedB;

        protected CertificateFindStrategy(ICertificateOptions certificateOptions) : base(certificateOptions)
        {
        }

        public override byte[] Find()
        {
            ListStoreCertificates(OnCertListValidation);
            if (CertEncodedB == null)
            {
                throw new CertificateNotFoundException($"Using strategy \"{GetType().Name}\" " +
                                                       $"server certificate was not found.");
            }
            return CertEncodedB;
        }
    }
}
