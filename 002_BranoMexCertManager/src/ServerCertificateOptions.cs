/*
 * Options for the self-signed server certificate in the machine Root store. Subject and issuer are
 * both the shared server name, so a match needs a certificate whose issuer equals its subject.
 */
using System.Security;
using BranoMex.Common;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class ServerCertificateOptions : ICertificateOptions
    {
        private readonly SecureString _password;

        public CertStoreTypes StoreType => CertificateConstants.STORE_TYPE;
        public string Store => CertificateConstants.ROOT;

        /// <summary>
        /// CreateCertificate makes a self-signed certificate, whose issuer equals its subject, so
        /// lookups with these options find it.
        /// </summary>
        public string Subject => CertificateConstants.ServerSubject;
        public string Issuer => CertificateConstants.ServerSubject;

        public string StorePassword => CryptographyService.TranslatePassword(_password);

        public string PFXFile => Paths.ServerCertificatePFXFile;

        public int DaysOfValidation => CertificateConstants.DAYS_OF_VALIDATION;

        public ServerCertificateOptions()
        {
            _password = CryptographyService.GetServerSecurePassword();
        }
    }
}
