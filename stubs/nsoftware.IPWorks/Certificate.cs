// Stand-in for nsoftware IP*Works' Certificate and CertStoreTypes: a certificate read from a system store (Mono's
// X509Store, its private key kept in the key container named by its thumbprint), from encoded bytes or from a
// base64 blob, with the descriptive members the callers read. BouncyCastle parses the certificate.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace nsoftware.IPWorks
{
    public enum CertStoreTypes
    {
        /// <summary>A store of the local machine (Root, MY, CA, ...).</summary>
        cstMachine,
        /// <summary>The store string is the certificate itself, DER in base64 (PEM armour allowed).</summary>
        cstPublicKeyBlob
    }

    public class Certificate
    {
        internal BcCertificate Bc { get; }
        internal AsymmetricKeyParameter PrivateKey { get; }

        public CertStoreTypes StoreType { get; }
        public string Store { get; }
        public string StorePassword { get; }

        /// <summary>Selects the certificate with this subject from the store (or from the blob for cstPublicKeyBlob).</summary>
        public Certificate(CertStoreTypes storeType, string store, string storePassword, string subject)
        {
            StoreType = storeType;
            Store = store;
            StorePassword = storePassword;
            if (storeType == CertStoreTypes.cstPublicKeyBlob)
            {
                Bc = Parse(DecodeBlob(store));
                if (!string.IsNullOrEmpty(subject) && !Matches(Bc, subject))
                    throw new IPWorksException(ErrorCodes.CannotFindCertificate, $"The certificate is not for subject \"{subject}\".");
                return;
            }

            // Only a subject equal to the formatted name, ignoring case, is found here. IPWorks
            // also takes "*" in place of a subject to pick a certificate from the store, which
            // this stub reports as not found.
            var found = CertStores.List(storeType, store)
                                  .Select(raw => Parse(raw))
                                  .Where(c => Matches(c, subject))
                                  .Select(c => new { Cert = c, Key = CertStores.LoadKey(storeType, Thumbprint(c)) })
                                  .OrderByDescending(c => c.Key != null)
                                  .ThenByDescending(c => c.Cert.NotBefore)
                                  .FirstOrDefault();
            if (found == null)
                throw new IPWorksException(ErrorCodes.CannotFindCertificate, $"No certificate with subject \"{subject}\" in store {store}.");
            Bc = found.Cert;
            PrivateKey = found.Key;
        }

        /// <summary>The given certificate, with its private key when the store holds one for it.</summary>
        public Certificate(CertStoreTypes storeType, string store, string storePassword, byte[] encoded)
        {
            StoreType = storeType;
            Store = store;
            StorePassword = storePassword;
            Bc = Parse(encoded);
            if (storeType != CertStoreTypes.cstPublicKeyBlob)
                PrivateKey = CertStores.LoadKey(storeType, Thumbprint(Bc));
        }

        public Certificate(byte[] encoded)
            : this(CertStoreTypes.cstPublicKeyBlob, Convert.ToBase64String(encoded), "", (string) null)
        {
        }

        internal Certificate(BcCertificate cert, AsymmetricKeyParameter privateKey, CertStoreTypes storeType, string store, string storePassword)
        {
            Bc = cert;
            PrivateKey = privateKey;
            StoreType = storeType;
            Store = store;
            StorePassword = storePassword;
        }

        public string Subject => FormatName(Bc.SubjectDN);
        public string Issuer => FormatName(Bc.IssuerDN);
        public string SerialNumber => FormatSerial(Bc);
        public string EffectiveDate => FormatDate(Bc.NotBefore);
        public string ExpirationDate => FormatDate(Bc.NotAfter);
        public string Version => Bc.Version.ToString();
        public bool PrivateKeyAvailable => PrivateKey != null;

        public string ThumbprintMD5 => Hex(MD5.Create().ComputeHash(Bc.GetEncoded()));
        public string ThumbprintSHA1 => Thumbprint(Bc);
        public string ThumbprintSHA256 => Hex(SHA256.Create().ComputeHash(Bc.GetEncoded()));
        public string Fingerprint => string.Join(":", Enumerable.Range(0, 16).Select(i => ThumbprintMD5.Substring(i * 2, 2)));

        public string PublicKey => Convert.ToBase64String(Bc.CertificateStructure.SubjectPublicKeyInfo.GetEncoded());

        public string PublicKeyAlgorithm
        {
            get
            {
                var oid = Bc.CertificateStructure.SubjectPublicKeyInfo.Algorithm.Algorithm;
                return oid.Equals(PkcsObjectIdentifiers.RsaEncryption) ? "RSA_RSA" : oid.Id;
            }
        }

        public int PublicKeyLength
        {
            get
            {
                var key = Bc.GetPublicKey();
                if (key is RsaKeyParameters rsa) return rsa.Modulus.BitLength;
                if (key is DsaPublicKeyParameters dsa) return dsa.Parameters.P.BitLength;
                if (key is ECPublicKeyParameters ec) return ec.Parameters.Curve.FieldSize;
                return 0;
            }
        }

        /// <summary>The key usages named in the certificate's key usage extension, empty when it has none.</summary>
        public string Usage
        {
            get
            {
                var usage = Bc.GetKeyUsage();
                if (usage == null) return "";
                string[] names = { "digitalSignature", "nonRepudiation", "keyEncipherment", "dataEncipherment",
                                   "keyAgreement", "keyCertSign", "cRLSign", "encipherOnly", "decipherOnly" };
                return string.Join(", ", names.Where((n, i) => i < usage.Length && usage[i]));
            }
        }

        /// <summary>DER bytes of the certificate.</summary>
        internal byte[] Encoded => Bc.GetEncoded();

        /// <summary>The certificate for System.Net's SslStream, carrying its private key.</summary>
        internal X509Certificate2 ToX509Certificate2()
        {
            if (PrivateKey == null)
                return new X509Certificate2(Encoded);
            var pkcs12 = new Pkcs12StoreBuilder().Build();
            pkcs12.SetKeyEntry("key", new AsymmetricKeyEntry(PrivateKey), new[] { new X509CertificateEntry(Bc) });
            using (var pfx = new System.IO.MemoryStream())
            {
                pkcs12.Save(pfx, new char[0], new SecureRandom());
                return new X509Certificate2(pfx.ToArray(), "", X509KeyStorageFlags.Exportable);
            }
        }

        internal static BcCertificate Parse(byte[] der)
        {
            try
            {
                return new BcCertificate(X509CertificateStructure.GetInstance(Asn1Object.FromByteArray(der)));
            }
            catch (Exception e)
            {
                throw new IPWorksException(ErrorCodes.CannotFindCertificate, "The data is not an X.509 certificate: " + e.Message, e);
            }
        }

        internal static byte[] DecodeBlob(string blob)
        {
            var lines = (blob ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("-----"));
            return Convert.FromBase64String(string.Concat(lines));
        }

        internal static bool Matches(BcCertificate cert, string subject) =>
            string.Equals(FormatName(cert.SubjectDN), subject, StringComparison.OrdinalIgnoreCase);

        internal static string Thumbprint(BcCertificate cert) => Hex(SHA1.Create().ComputeHash(cert.GetEncoded()));

        /// <summary>Hex of the serial as an unsigned number, so an int serial reads back with Convert.ToInt32(s, 16).</summary>
        internal static string FormatSerial(BcCertificate cert) => cert.SerialNumber.ToString(16).ToUpperInvariant();

        /// <summary>The distinguished name in the order it is encoded, "CN=.., OU=.., O=..".</summary>
        internal static string FormatName(X509Name name)
        {
            var oids = name.GetOidList();
            var values = name.GetValueList();
            var parts = new string[oids.Count];
            for (var i = 0; i < oids.Count; i++)
            {
                string symbol;
                if (!X509Name.DefaultSymbols.TryGetValue(oids[i], out symbol)) symbol = oids[i].Id;
                if (symbol == "ST") symbol = "S";
                var value = values[i];
                if (value.IndexOfAny(new[] { ',', '+', '=', '"', '<', '>', '#', ';', '\n' }) >= 0)
                    value = "\"" + value.Replace("\"", "\"\"") + "\"";
                parts[i] = symbol + "=" + value;
            }
            return string.Join(", ", parts);
        }

        internal static string FormatDate(DateTime utc) =>
            utc.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

        internal static string Hex(byte[] bytes)
        {
            var s = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes) s.Append(b.ToString("x2"));
            return s.ToString();
        }
    }
}
