/*
 * Options for a client certificate in the machine MY store. The subject embeds the computer name,
 * the caller supplies the issuer and PFX path, and validity uses the shared default.
 * GenerateSignedCertificate uses these options both to look up and to issue the certificate.
 */
using System.Security;
using BranoMex.Common;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class ClientCertificateOptions : ICertificateOptions
    {
        private readonly string _computerName;
        private readonly SecureString _password;

        public CertStoreTypes StoreType => CertificateConstants.STORE_TYPE;

        public string Store => CertificateConstants.MY;

        /// <summary>
        /// The computer name goes inside the common name, so each machine gets its own subject. For
        /// example, PC01 makes the common name end in "(PC01)".
        /// </summary>
        public string Subject => $"CN=Ralnetro Trusted Network CA ({_computerName}), " +
                                 "OU=Ralnetro Anti-Malware, " +
                                 "O=Ralnetro Ltd, " +
                                 "L=NZ";

        public string Issuer { get; }
        /// <summary>
        /// Converted from the SecureString on every read, so each caller gets a plain string.
        /// </summary>
        public string StorePassword => CryptographyService.TranslatePassword(_password);
        public string PFXFile { get; }
        public int DaysOfValidation => CertificateConstants.DAYS_OF_VALIDATION;

        public ClientCertificateOptions(string issuer, string computerName, SecureString password, string pfxFile)
        {
            Issuer = issuer;
            _computerName = computerName;
            _password = password;
            PFXFile = pfxFile;
        }
    }
}
