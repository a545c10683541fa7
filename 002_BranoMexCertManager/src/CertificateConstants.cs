/*
 * Shared settings for the options classes: the validity length in days, the Root and MY store
 * names, the machine store type, and the distinguished name that ServerCertificateOptions uses as
 * both subject and issuer.
 */
using nsoftware.IPWorks;
namespace BranoMex.CertManager
{
    public static class CertificateConstants
    {
        public const int DAYS_OF_VALIDATION = 3654;
        public const string ROOT = "Root";
        public const string MY = "MY";
        public const CertStoreTypes STORE_TYPE = CertStoreTypes.cstMachine;

        public static string ServerSubject => "CN=Ralnetro Server Trusted Network CA, " +
                                              "OU=Ralnetro Enterprise Console, " +
                                              "O=Ralnetro Ltd, " +
                                              "L=NZ";
    }
}
