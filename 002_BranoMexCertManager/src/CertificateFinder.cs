/*
 * Wraps a certificate find strategy so that a miss gives a false result instead of an exception.
 * TryFindCertificate runs the strategy's Find and builds a Certificate from the found bytes, using
 * the strategy's own store type, store and password. CertificateNotFoundException, which the find
 * strategies throw when nothing matches, is defined here too.
 */
using System;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public static class CertificateFinder
    {
        public static bool TryFindCertificate(CertificateFindStrategy findStrategy, out Certificate certificate, Action<string> logException = null)
        {
            certificate = null;
            try
            {
                certificate = new Certificate(findStrategy.CertificateOptions.StoreType,
                              findStrategy.CertificateOptions.Store,
                              findStrategy.CertificateOptions.StorePassword,
                              findStrategy.Find());
                return true;
            }
            catch (CertificateNotFoundException e)
            {
                // Only a not-found error is caught here. Any other exception from listing the
                // store or building the certificate reaches the caller, and the out value is then
                // still null.
                logException?.Invoke(e.Message);
                return false;
            }
        }
    }

    public class CertificateNotFoundException : Exception
    {
        public CertificateNotFoundException()
        {
        }

        public CertificateNotFoundException(string message)
            : base(message)
        {
        }

        public CertificateNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected CertificateNotFoundException(System.Runtime.Serialization.SerializationInfo info,
                                               System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
