/*
 * Base for searches over one certificate store. ListStoreCertificates opens a Certmgr on the
 * options' store and raises a handler for each certificate, the subclass's handler records what it
 * needs, and Find returns the collected result. CheckCertificate gives the default match on
 * subject and issuer, which subclasses narrow or replace.
 */
using BranoMex.Common.Extensions;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public abstract class FindStrategy<T>
    {
        protected abstract void OnCertListValidation(object sender, CertmgrCertListEventArgs e);
        public abstract T Find();
        public ICertificateOptions CertificateOptions { get; }

        protected FindStrategy(ICertificateOptions certificateOptions)
        {
            CertificateOptions = certificateOptions;
        }
        
        /// <summary>
        /// Both subject and issuer must equal the options' values, compared with
        /// EqualsOrdinalIgnoreCase.
        /// </summary>
        protected virtual bool CheckCertificate(CertmgrCertListEventArgs e)
        {
            return e.CertSubject.EqualsOrdinalIgnoreCase(CertificateOptions.Subject) &&
                   e.CertIssuer.EqualsOrdinalIgnoreCase(CertificateOptions.Issuer);
        }

        protected void ListStoreCertificates(Certmgr.OnCertListHandler onCertListValidation)
        {
            // Only the store and store type are set here; no store password is given for listing.
            using (var certmgr = new Certmgr
            {
                CertStore = CertificateOptions.Store,
                CertStoreType = CertificateOptions.StoreType
            })
            {
                certmgr.OnCertList += onCertListValidation;
                try
                {
                    certmgr.ListStoreCertificates();
                }
                finally
                {
                    // Unsubscribing in finally detaches the handler even when listing throws.
                    certmgr.OnCertList -= onCertListValidation;
                }
            }
        }
    }
}
