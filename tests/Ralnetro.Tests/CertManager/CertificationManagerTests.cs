using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using BranoMex.CertManager;
using BranoMex.Common;
using nsoftware.IPWorks;
using Xunit;

namespace Ralnetro.Tests.CertManager
{
    /// <summary>
    /// Options like the server's, but in machine stores of the test's own (so the machine's Root and MY stay
    /// untouched) and with the PFX in a temporary folder.
    /// </summary>
    internal class TestCertificateOptions : ICertificateOptions
    {
        public TestCertificateOptions(string subject, string issuer, string store, string pfxFile, int daysOfValidation = CertificateConstants.DAYS_OF_VALIDATION)
        {
            Subject = subject;
            Issuer = issuer;
            Store = store;
            PFXFile = pfxFile;
            DaysOfValidation = daysOfValidation;
        }

        public string Subject { get; }
        public string Issuer { get; }
        public string Store { get; }
        public CertStoreTypes StoreType => CertificateConstants.STORE_TYPE;
        public string StorePassword => CryptographyService.TranslatePassword(CryptographyService.GetServerSecurePassword());
        public string PFXFile { get; }
        public int DaysOfValidation { get; }
    }

    public class CertificationManagerTests : IDisposable
    {
        private const string SslSubject = "CN=Ralnetro SSL Network, OU=Ralnetro Enterprise Console, O=Ralnetro Ltd, L=NZ";

        /// <summary>
        /// These are eight hex characters of a new GUID. xUnit builds a new instance for each test,
        /// so every test gets its own stores and folder and never sees a certificate that another
        /// test left behind.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string _folder;

        public CertificationManagerTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "RalnetroCertTests-" + _id);
            Directory.CreateDirectory(_folder);
        }

        private string RootStore => "RalnetroTests-" + _id + "-Root";
        private string MyStore => "RalnetroTests-" + _id + "-My";
        private string RestoreStore => "RalnetroTests-" + _id + "-Restore";

        /// <summary>
        /// Subject and issuer are both the server subject, so a certificate made from these options
        /// is self-signed and serves as the CA. The days argument sets its validity.
        /// </summary>
        private TestCertificateOptions CaOptions(string store = null, int days = CertificateConstants.DAYS_OF_VALIDATION) =>
            new TestCertificateOptions(CertificateConstants.ServerSubject, CertificateConstants.ServerSubject, store ?? RootStore,
                                       Path.Combine(_folder, Paths.SERVER_PFX_FILE), days);

        /// <summary>The server's start: find the CA in its store or create it, then its SSL certificate.</summary>
        private Certificate FindOrCreateCa()
        {
            Certificate ca;
            // A certificate is created only when the find strategy finds nothing in RootStore, so
            // a second call must return the one already stored.
            return CertificateFinder.TryFindCertificate(new NewServerCertificateFindStrategy(CaOptions()), out ca)
                ? ca
                : CertificationManager.CreateCertificate(CaOptions(), null);
        }

        [Fact]
        public void ServerCertificatesAreCreatedOnFirstUseAndFoundOnTheNext()
        {
            var ca = FindOrCreateCa();
            var ssl = ca.GenerateSignedCertificate(new TestCertificateOptions(SslSubject, ca.Subject, MyStore, null), null);

            Assert.Equal(CertificateConstants.ServerSubject, ca.Subject);
            Assert.Equal(ca.Subject, ca.Issuer);
            Assert.True(ca.PrivateKeyAvailable);
            Assert.Equal(ca.Subject, ssl.Issuer);
            Assert.True(ssl.PrivateKeyAvailable);

            var caAgain = FindOrCreateCa();
            var sslAgain = caAgain.GenerateSignedCertificate(new TestCertificateOptions(SslSubject, caAgain.Subject, MyStore, null), null);

            Assert.Equal(ca.ThumbprintSHA1, caAgain.ThumbprintSHA1);
            Assert.Equal(ssl.ThumbprintSHA1, sslAgain.ThumbprintSHA1);
            // Both calls asked for the same SSL subject in MyStore. Exactly one entry means the
            // second call reused the first certificate instead of adding another.
            Assert.Single(Thumbprints(MyStore));
        }

        [Fact]
        public void ClientCertificateExportedForAClientChainsToTheServerCa()
        {
            var ca = FindOrCreateCa();
            var pfx = Path.Combine(_folder, Paths.CLIENT_CERT_NAME);
            var options = new ClientCertificateOptions(ca.Subject, "PC-" + _id, CryptographyService.GetServerSecurePassword(), pfx);
            var clientStore = new TestCertificateOptions(options.Subject, options.Issuer, MyStore, pfx);

            var command = ca.ExportCertificate(clientStore, null);
            CertificationManager.ExportServerPublicCertificate(ca, CertificateConstants.DAYS_OF_VALIDATION, _folder);

            Assert.Contains("-importPFX", command);
            // The PFX is opened with the translated StorePassword of the store options, not with
            // the raw server password given to ClientCertificateOptions.
            var client = new X509Certificate2(pfx, clientStore.StorePassword);
            var caPublic = new X509Certificate2(Path.Combine(_folder, Paths.PUBLIC_KEY_FILE_NAME));
            Assert.True(client.HasPrivateKey);
            // Case is ignored because X509Certificate2.Thumbprint is uppercase hex while
            // ThumbprintSHA1 is compared as plain text.
            Assert.Equal(ca.ThumbprintSHA1, caPublic.Thumbprint, StringComparer.OrdinalIgnoreCase);

            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            // The CA sits only in the test's own store, not in the machine Root. So an unknown
            // root is allowed, and the exported public certificate is offered through ExtraStore.
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            chain.ChainPolicy.ExtraStore.Add(caPublic);
            Assert.True(chain.Build(client));
            // The last chain element is the root. It must be the exported CA, not just any
            // certificate with the same subject.
            Assert.Equal(caPublic.Thumbprint, chain.ChainElements[chain.ChainElements.Count - 1].Certificate.Thumbprint);
        }

        [Fact]
        public void BackedUpServerCertificateIsRestoredWithItsKey()
        {
            var ca = FindOrCreateCa();
            var backup = CaOptions().PFXFile;

            ca.BackupCertificate(backup);
            // Restoring into a separate store shows that the certificate found afterwards came
            // from the backup file, not from RootStore, where it already is.
            CertificationManager.RestoreCertificate(CaOptions(RestoreStore));

            Certificate restored;
            Assert.True(CertificateFinder.TryFindCertificate(new NewServerCertificateFindStrategy(CaOptions(RestoreStore)), out restored));
            Assert.Equal(ca.ThumbprintSHA1, restored.ThumbprintSHA1);
        }

        [Fact]
        public void ExistingBackupIsNotOverwritten()
        {
            var backup = CaOptions().PFXFile;
            // This content is not a PFX, so the test shows that BackupCertificate leaves any file
            // already at the path alone, whatever it holds.
            File.WriteAllText(backup, "earlier backup");

            FindOrCreateCa().BackupCertificate(backup);

            Assert.Equal("earlier backup", File.ReadAllText(backup));
        }

        [Fact]
        public void OldServerStrategyOnlyTakesACertificateOfTheExpectedValidity()
        {
            CertificationManager.CreateCertificate(CaOptions(days: 2000), null);

            Certificate found;
            Assert.True(CertificateFinder.TryFindCertificate(new OldServerCertificateFindStrategy(CaOptions(), 2000), out found));
            string message = null;
            // The CA was made for 2000 days, so asking for 3654 must fail. It must also leave
            // found null and report, through the callback, a message naming the strategy.
            Assert.False(CertificateFinder.TryFindCertificate(new OldServerCertificateFindStrategy(CaOptions(), 3654), out found, m => message = m));
            Assert.Null(found);
            Assert.Contains(nameof(OldServerCertificateFindStrategy), message);
        }

        private static string[] Thumbprints(string storeName)
        {
            var store = new X509Store(storeName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Cast<X509Certificate2>().Select(c => c.Thumbprint).ToArray();
            }
            finally
            {
                store.Close();
            }
        }

        public void Dispose()
        {
            foreach (var name in new[] { RootStore, MyStore, RestoreStore })
            {
                var store = new X509Store(name, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadWrite);
                foreach (var certificate in store.Certificates.Cast<X509Certificate2>().ToList())
                {
                    store.Remove(certificate);
                    // The stand-in keeps each private key in the machine key container named by the thumbprint.
                    try
                    {
                        // UseExistingKey makes opening a missing container throw a
                        // CryptographicException, which is caught below. A certificate without
                        // such a container is therefore skipped without one being created.
                        using (var key = new RSACryptoServiceProvider(new CspParameters
                        {
                            KeyContainerName = "IPWorks-" + certificate.Thumbprint,
                            Flags = CspProviderFlags.UseMachineKeyStore | CspProviderFlags.UseExistingKey
                        }))
                        {
                            // With persistence off, Clear deletes the container from the machine
                            // key store instead of only releasing it.
                            key.PersistKeyInCsp = false;
                            key.Clear();
                        }
                    }
                    catch (CryptographicException)
                    {
                    }
                }
                store.Close();
                // Mono keeps a store as a folder, which stays behind empty.
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ".mono", "certs", name);
                if (Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any())
                    Directory.Delete(folder);
            }
            // The delete is recursive because the tests leave PFX and public certificate files in
            // the folder.
            Directory.Delete(_folder, true);
        }
    }
}
