// Stand-in for the managed anti-malware client (EAM): where its client certificate comes from. A real client gets it
// in its installation package (the authinfo Package.dat the server's deploy copies to the computer; the server's
// InstallInfo names the token, server, port, licence and the password of LORDEMEX.Client.pfx, and LORDEMEX.Public.cer
// is the server's CA). --issue-cert issues one from the server's CA the way the server's packager does, through
// BranoMex.CertManager (ExportCertificate with ClientCertificateOptions), for a client on the server's own machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using BranoMex.CertManager;
using BranoMex.Common;

namespace ManagedClient
{
    public sealed class ClientCertificates
    {
        /// <summary>The package a deploy copies to the computer (the server's PackageProvider and Deploy).</summary>
        public const string PackageFile = "Package.dat";

        public X509Certificate2 ClientCertificate { get; private set; }

        /// <summary>The server's CA (LORDEMEX.Public.cer); null when only the machine's trusted roots are used.</summary>
        public X509Certificate2 ServerAuthority { get; private set; }

        /// <summary>The InstallInfo of the package, when there was one.</summary>
        public string Token { get; private set; }
        public string Server { get; private set; }
        public int? Port { get; private set; }
        public string LicenseKey { get; private set; }

        public static ClientCertificates Load(ClientOptions options, Action<string> log)
        {
            var result = new ClientCertificates();
            if (options.Package != null)
                result.ReadPackage(options.Package, options.ComputerName);
            else if (options.Pfx != null)
                result.ClientCertificate = new X509Certificate2(options.Pfx, options.Password ?? "", X509KeyStorageFlags.Exportable);
            else if (options.IssueCertDirectory != null)
                result.Issue(options.IssueCertDirectory, options.ComputerName, log);

            if (options.CaFile != null)
                result.ServerAuthority = new X509Certificate2(options.CaFile);
            if (result.ClientCertificate == null)
                throw new InvalidOperationException("no client certificate found");
            if (!result.ClientCertificate.HasPrivateKey)
                throw new InvalidOperationException("the client certificate has no private key");
            return result;
        }

        private void Issue(string directory, string computerName, Action<string> log)
        {
            Directory.CreateDirectory(directory);
            nsoftware.IPWorks.Certificate authority;
            if (!CertificateFinder.TryFindCertificate(new NewServerCertificateFindStrategy(new ServerCertificateOptions()), out authority, log))
                throw new InvalidOperationException("the server's CA is not in this machine's Root store (the server makes it when its SSL daemon starts)");
            var password = CryptographyService.GenerateRandomSecurePassword();
            var pfx = Path.Combine(directory, Paths.CLIENT_CERT_NAME);
            authority.ExportCertificate(new ClientCertificateOptions(authority.Subject, computerName, password, pfx), log);
            CertificationManager.ExportServerPublicCertificate(authority, CertificateConstants.DAYS_OF_VALIDATION, directory);
            ClientCertificate = new X509Certificate2(pfx, password.TranslatePassword(), X509KeyStorageFlags.Exportable);
            ServerAuthority = new X509Certificate2(Path.Combine(directory, Paths.PUBLIC_KEY_FILE_NAME));
        }

        /// <summary>
        /// A folder, a Package.dat (a zip of InstallInfo.xml, LORDEMEX.Client.pfx and LORDEMEX.Public.cer), the archive
        /// package (a zip with a folder per computer holding its Package.dat: the one of this computer, or the only
        /// one), or an InstallInfo XML file with the certificate files beside it.
        /// </summary>
        private void ReadPackage(string path, string computerName)
        {
            byte[] pfx = null, cer = null;
            string password = null;
            var packages = new List<KeyValuePair<string, byte[]>>();
            Action<string, Func<byte[]>> take = (name, read) =>
            {
                var fileName = Path.GetFileName(name);
                if (fileName.Equals(Paths.CLIENT_CERT_NAME, StringComparison.OrdinalIgnoreCase)) pfx = read();
                else if (fileName.Equals(PackageFile, StringComparison.OrdinalIgnoreCase))
                    packages.Add(new KeyValuePair<string, byte[]>(Path.GetFileName(Path.GetDirectoryName(name)), read()));
                else if (fileName.Equals(Paths.PUBLIC_KEY_FILE_NAME, StringComparison.OrdinalIgnoreCase)) cer = read();
                else
                {
                    var info = ReadInstallInfo(read());
                    if (info == null) return;
                    Token = (string)info.Element("Token");
                    Server = (string)info.Element("Server");
                    int port;
                    if (int.TryParse((string)info.Element("Port"), out port)) Port = port;
                    LicenseKey = (string)info.Element("LicenseKey");
                    password = (string)info.Element("CertPassword");
                }
            };

            if (Directory.Exists(path))
            {
                foreach (var file in Directory.GetFiles(path))
                    take(file, () => File.ReadAllBytes(file));
            }
            else if (IsZip(path))
            {
                ReadZip(File.ReadAllBytes(path), take);
                if (pfx == null && packages.Count > 0)
                {
                    var own = packages.Where(p => string.Equals(p.Key, computerName, StringComparison.OrdinalIgnoreCase)).ToList();
                    var package = own.Count == 1 ? own[0] : packages.Count == 1 ? packages[0] : default(KeyValuePair<string, byte[]>);
                    if (package.Value == null)
                        throw new InvalidOperationException($"the package {path} holds no {PackageFile} for {computerName}");
                    ReadZip(package.Value, take);
                }
            }
            else
            {
                take(path, () => File.ReadAllBytes(path));
                var folder = Path.GetDirectoryName(Path.GetFullPath(path));
                foreach (var name in new[] { Paths.CLIENT_CERT_NAME, Paths.PUBLIC_KEY_FILE_NAME })
                    if (File.Exists(Path.Combine(folder, name)))
                        take(name, () => File.ReadAllBytes(Path.Combine(folder, name)));
            }

            if (pfx == null)
                throw new InvalidOperationException($"the package {path} holds no {Paths.CLIENT_CERT_NAME}");
            ClientCertificate = new X509Certificate2(pfx, password ?? "", X509KeyStorageFlags.Exportable);
            if (cer != null)
                ServerAuthority = new X509Certificate2(cer);
        }

        private static void ReadZip(byte[] data, Action<string, Func<byte[]>> take)
        {
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                foreach (var entry in zip.Entries.Where(e => e.Length > 0))
                    take(entry.FullName, () =>
                    {
                        using (var stream = entry.Open())
                        using (var copy = new MemoryStream())
                        {
                            stream.CopyTo(copy);
                            return copy.ToArray();
                        }
                    });
        }

        private static bool IsZip(string path)
        {
            using (var file = File.OpenRead(path))
                return file.ReadByte() == 'P' && file.ReadByte() == 'K';
        }

        private static XElement ReadInstallInfo(byte[] data)
        {
            if (data.Length > 1024 * 1024) return null;
            try
            {
                using (var stream = new MemoryStream(data))
                {
                    var root = XDocument.Load(stream).Root;
                    return root != null && root.Name.LocalName == "InstallInfo" ? root : null;
                }
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        /// <summary>
        /// The server's SSL certificate names no host ("CN=Ralnetro SSL Network, …"), so only its chain counts: to a
        /// trusted root of the machine, or to the server's CA from the package.
        /// </summary>
        public bool ValidateServer(X509Certificate certificate, SslPolicyErrors errors)
        {
            if ((errors & ~SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.None)
                return true;
            if (ServerAuthority == null || certificate == null)
                return false;
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            chain.ChainPolicy.ExtraStore.Add(ServerAuthority);
            if (!chain.Build(new X509Certificate2(certificate)))
                return false;
            var root = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
            return string.Equals(root.Thumbprint, ServerAuthority.Thumbprint, StringComparison.OrdinalIgnoreCase);
        }
    }
}
