// Stand-in for nsoftware IP*Works' Certmgr: lists a store's certificates (OnCertList), creates self-signed
// certificates and issues certificates signed by Cert (BouncyCastle, 1024-bit RSA keys), imports a PFX file into the
// store, exports Cert with its key to a PFX file and saves its public part to a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace nsoftware.IPWorks
{
    public class CertmgrCertListEventArgs : EventArgs
    {
        public byte[] CertEncodedB { get; internal set; }
        public string CertSubject { get; internal set; }
        public string CertIssuer { get; internal set; }
        public string CertSerialNumber { get; internal set; }
        public bool HasPrivateKey { get; internal set; }
    }

    public class Certmgr : IDisposable
    {
        public delegate void OnCertListHandler(object sender, CertmgrCertListEventArgs e);

        public event OnCertListHandler OnCertList;

        private const int KeyLength = 1024;
        private int _validityDays = 365;

        public Certificate Cert { get; set; }
        public string CertStore { get; set; }
        public CertStoreTypes CertStoreType { get; set; }
        public string CertStorePassword { get; set; }

        /// <summary>Applies "name=value" settings; CertValidityTime is the validity, in days, of created and issued certificates.</summary>
        public string Config(string setting)
        {
            var parts = setting.Split(new[] { '=' }, 2);
            if (parts[0].Trim().Equals("CertValidityTime", StringComparison.OrdinalIgnoreCase))
            {
                if (parts.Length == 2)
                    _validityDays = int.Parse(parts[1].Trim());
                return _validityDays.ToString();
            }
            throw new IPWorksCertmgrException(ErrorCodes.UnsupportedSetting, $"Unsupported setting \"{parts[0]}\".");
        }

        /// <summary>Raises OnCertList for each certificate of CertStore.</summary>
        public void ListStoreCertificates()
        {
            foreach (var raw in CertStores.List(CertStoreType, CertStore))
            {
                var cert = new Certificate(CertStoreType, CertStore, CertStorePassword, raw);
                OnCertList?.Invoke(this, new CertmgrCertListEventArgs
                {
                    CertEncodedB = raw,
                    CertSubject = cert.Subject,
                    CertIssuer = cert.Issuer,
                    CertSerialNumber = cert.SerialNumber,
                    HasPrivateKey = cert.PrivateKeyAvailable
                });
            }
        }

        /// <summary>Creates a self-signed certificate with a new key in CertStore; Cert becomes that certificate.</summary>
        public void CreateCertificate(string certSubject, int serialNumber)
        {
            var keys = NewKeyPair();
            var name = new X509Name(certSubject);
            Cert = Store(Build(name, name, keys.Public, keys.Private, serialNumber, true), keys.Private);
        }

        /// <summary>Issues a certificate with a new key, signed by Cert (which needs its private key), into CertStore; Cert becomes the new one.</summary>
        public void IssueCertificate(string certSubject, int serialNumber)
        {
            if (Cert == null || Cert.PrivateKey == null)
                throw new IPWorksCertmgrException(ErrorCodes.NoPrivateKey, "The issuer certificate (Cert) with its private key is required.");
            var keys = NewKeyPair();
            Cert = Store(Build(Cert.Bc.SubjectDN, new X509Name(certSubject), keys.Public, Cert.PrivateKey, serialNumber, false), keys.Private);
        }

        /// <summary>Writes Cert and its private key to a PFX file protected by the password.</summary>
        public void ExportCertificate(string certFile, string password)
        {
            if (Cert == null || Cert.PrivateKey == null)
                throw new IPWorksCertmgrException(ErrorCodes.NoPrivateKey, "Cert has no private key to export.");
            var pkcs12 = new Pkcs12StoreBuilder().Build();
            pkcs12.SetKeyEntry(Cert.Subject, new AsymmetricKeyEntry(Cert.PrivateKey), new[] { new X509CertificateEntry(Cert.Bc) });
            try
            {
                using (var file = File.Create(certFile))
                    pkcs12.Save(file, (password ?? "").ToCharArray(), new SecureRandom());
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new IPWorksCertmgrException(ErrorCodes.CouldNotOpenFile, e.Message, e);
            }
        }

        /// <summary>Imports from a PFX file the certificate with this subject (the first one when empty), with its key, into CertStore.</summary>
        public void ImportCertificate(string certFile, string password, string subject)
        {
            Pkcs12Store pkcs12;
            try
            {
                pkcs12 = new Pkcs12StoreBuilder().Build();
                using (var file = File.OpenRead(certFile))
                    pkcs12.Load(file, (password ?? "").ToCharArray());
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new IPWorksCertmgrException(ErrorCodes.CouldNotOpenFile, e.Message, e);
            }

            var entry = pkcs12.Aliases
                              .Select(alias => new { Cert = pkcs12.GetCertificate(alias)?.Certificate, Key = pkcs12.GetKey(alias)?.Key })
                              .Where(e => e.Cert != null)
                              .FirstOrDefault(e => string.IsNullOrEmpty(subject) || Certificate.Matches(e.Cert, subject));
            if (entry == null)
                throw new IPWorksCertmgrException(ErrorCodes.CannotFindCertificate, $"No certificate with subject \"{subject}\" in {certFile}.");
            Cert = Store(entry.Cert, entry.Key);
        }

        /// <summary>Saves the public part of Cert (DER) to a file.</summary>
        public void SaveCertificate(string fileName)
        {
            if (Cert == null)
                throw new IPWorksCertmgrException(ErrorCodes.CannotFindCertificate, "No certificate (Cert) to save.");
            try
            {
                File.WriteAllBytes(fileName, Cert.Encoded);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new IPWorksCertmgrException(ErrorCodes.CouldNotOpenFile, e.Message, e);
            }
        }

        private static AsymmetricCipherKeyPair NewKeyPair()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), KeyLength));
            return generator.GenerateKeyPair();
        }

        private X509Certificate Build(X509Name issuer, X509Name subject, AsymmetricKeyParameter publicKey,
                                      AsymmetricKeyParameter signingKey, int serialNumber, bool certificateAuthority)
        {
            var generator = new X509V3CertificateGenerator();
            // The int's four bytes read as an unsigned number, so the serial is positive and its hex gives the int back.
            generator.SetSerialNumber(BigInteger.ValueOf((uint) serialNumber));
            generator.SetIssuerDN(issuer);
            generator.SetSubjectDN(subject);
            var now = DateTime.UtcNow;
            generator.SetNotBefore(now.AddMinutes(-5));
            generator.SetNotAfter(now.AddMinutes(-5).AddDays(_validityDays));
            generator.SetPublicKey(publicKey);
            generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(certificateAuthority));
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", signingKey, new SecureRandom()));
        }

        private Certificate Store(X509Certificate cert, AsymmetricKeyParameter privateKey)
        {
            var certificate = new Certificate(cert, privateKey, CertStoreType, CertStore, CertStorePassword);
            CertStores.Add(CertStoreType, CertStore, certificate);
            return certificate;
        }

        public void Dispose()
        {
            OnCertList = null;
        }
    }
}
