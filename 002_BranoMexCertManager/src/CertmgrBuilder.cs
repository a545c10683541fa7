/*
 * Fluent setup for one Certmgr instance. Each Add method writes settings onto the same object and
 * returns the builder, and Build hands that object out without copying it. The caller owns the
 * returned Certmgr and must dispose it. Calling Build twice yields the same instance, so each
 * builder serves one Certmgr.
 */
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class CertmgrBuilder
    {
        private readonly Certmgr _certmgr;

        public CertmgrBuilder()
        {
            _certmgr = new Certmgr();
        }

        public CertmgrBuilder AddCertificate(Certificate certificate)
        {
            _certmgr.Cert = certificate;
            return this;
        }

        public CertmgrBuilder AddCertificateOptions(ICertificateOptions certificateOptions)
        {
            _certmgr.CertStoreType = certificateOptions.StoreType;
            _certmgr.CertStore = certificateOptions.Store;
            _certmgr.CertStorePassword = certificateOptions.StorePassword;
            return this;
        }

        public CertmgrBuilder AddCertificateAndOptions(Certificate certificate)
        {
            // Unlike AddCertificateOptions, this takes the store settings from the certificate's
            // own store, type and password.
            _certmgr.Cert = certificate;
            _certmgr.CertStore = certificate.Store;
            _certmgr.CertStoreType = certificate.StoreType;
            _certmgr.CertStorePassword = certificate.StorePassword;
            return this;
        }

        public CertmgrBuilder AddValidityTime(int daysOfValidation)
        {
            // Passes the length as an IPWorks configuration setting, which is used when Certmgr
            // creates or issues certificates. For example, 2000 gives CertValidityTime=2000.
            _certmgr.Config($"CertValidityTime={daysOfValidation}");
            return this;
        }

        public Certmgr Build()
        {
            return _certmgr;
        }
    }
}
