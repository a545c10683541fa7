using BranoMex.CertManager;
using BranoMex.Common;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using nsoftware.IPWorks;

namespace BranoMex.Server.CertificateManagement
{
    /// <summary>
    /// Keeps the server's certificate authority in the machine Root store (found, restored from
    /// its backup or created, then backed up) and the SSL certificate it issues in the MY store.
    /// Both are made on the first request, which the SSL daemon's start makes.
    /// </summary>
    [ServiceId(ServiceId.CertificateProvider)]
    public sealed class CertificateProvider : ServerService, ICertificateProvider
    {
        private readonly object _syncRoot = new object();

        private Certificate _serverCertificate;

        public CertificateProvider(ServerTools tools)
            : base(tools)
        {
        }

        public Certificate GetServerCertificate()
        {
            lock (_syncRoot)
            {
                if (_serverCertificate == null)
                {
                    var authority = GetCertificateAuthority();
                    _serverCertificate = authority.GenerateSignedCertificate(new SSLCertificateOptions(authority.Subject), Tools.LogDebug);
                }

                return _serverCertificate;
            }
        }

        /// <summary>
        /// The current authority, else one an older version made, else the backed-up one, else a
        /// new one. The backup is written once, when there is none.
        /// </summary>
        private Certificate GetCertificateAuthority()
        {
            var options = new ServerCertificateOptions();
            var oldOptions = new OldRalnetroCertificateOptions();
            Certificate authority;

            if (!CertificateFinder.TryFindCertificate(new NewServerCertificateFindStrategy(options), out authority, Tools.LogDebug)
                && !CertificateFinder.TryFindCertificate(new OldServerCertificateFindStrategy(oldOptions, oldOptions.DaysOfValidation), out authority, Tools.LogDebug))
            {
                if (Paths.Exists(options.PFXFile))
                {
                    CertificationManager.RestoreCertificate(options, Tools.LogDebug);
                }

                if (!CertificateFinder.TryFindCertificate(new NewServerCertificateFindStrategy(options), out authority, Tools.LogDebug))
                {
                    authority = CertificationManager.CreateCertificate(options, Tools.LogDebug);
                }
            }

            authority.BackupCertificate(options.PFXFile, Tools.LogDebug);
            return authority;
        }
    }
}
