using BranoMex.Contracts.Server.Services;
using nsoftware.IPWorks;

namespace BranoMex.Server.CertificateManagement
{
    /// <summary>
    /// The server's certificates; registered under this interface, by which Context looks it up.
    /// </summary>
    [ServiceId(ServiceId.CertificateProvider)]
    public interface ICertificateProvider
    {
        /// <summary>
        /// The certificate the SSL daemon presents to the managed clients.
        /// </summary>
        Certificate GetServerCertificate();
    }
}
