// Stand-in for the system certificate stores as nsoftware IP*Works reaches them: Mono's X509Store holds the
// certificates ("Root", "MY", ... of the machine, names matched without case as on Windows) and the RSA key container
// named by a certificate's SHA-1 thumbprint holds its private key (Mono keeps machine containers in its keypairs folder).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace nsoftware.IPWorks
{
    internal static class CertStores
    {
        private static X509Store Open(CertStoreTypes storeType, string store, OpenFlags flags)
        {
            if (storeType != CertStoreTypes.cstMachine)
                throw new IPWorksException(ErrorCodes.CannotOpenStore, $"Store type {storeType} is not a system store.");
            if (string.IsNullOrEmpty(store))
                throw new IPWorksException(ErrorCodes.CannotOpenStore, "No certificate store is named.");
            StoreName name;
            var x509Store = Enum.TryParse(store, true, out name) && Enum.IsDefined(typeof(StoreName), name)
                ? new X509Store(name, StoreLocation.LocalMachine)
                : new X509Store(store, StoreLocation.LocalMachine);
            try
            {
                x509Store.Open(flags);
            }
            catch (Exception e)
            {
                throw new IPWorksException(ErrorCodes.CannotOpenStore, $"Cannot open certificate store {store}: {e.Message}", e);
            }
            return x509Store;
        }

        /// <summary>DER bytes of every certificate in the store.</summary>
        public static List<byte[]> List(CertStoreTypes storeType, string store)
        {
            var x509Store = Open(storeType, store, OpenFlags.ReadOnly);
            try
            {
                return x509Store.Certificates.Cast<X509Certificate2>().Select(c => c.RawData).ToList();
            }
            finally
            {
                x509Store.Close();
            }
        }

        /// <summary>Adds the certificate to the store and, when given, its private key to the key container.</summary>
        public static void Add(CertStoreTypes storeType, string store, Certificate certificate)
        {
            var x509Store = Open(storeType, store, OpenFlags.ReadWrite);
            try
            {
                x509Store.Add(new X509Certificate2(certificate.Encoded));
            }
            finally
            {
                x509Store.Close();
            }

            if (certificate.PrivateKey is RsaPrivateCrtKeyParameters rsaKey)
            {
                using (var rsa = new RSACryptoServiceProvider(KeyContainer(storeType, certificate.ThumbprintSHA1, false)))
                {
                    // Imported first: setting PersistKeyInCsp saves the key the provider holds at that moment.
                    rsa.ImportParameters(DotNetUtilities.ToRSAParameters(rsaKey));
                    rsa.PersistKeyInCsp = true;
                }
            }
        }

        /// <summary>The private key kept for the certificate with this thumbprint, or null.</summary>
        public static AsymmetricKeyParameter LoadKey(CertStoreTypes storeType, string thumbprint)
        {
            if (storeType != CertStoreTypes.cstMachine)
                return null;
            try
            {
                using (var rsa = new RSACryptoServiceProvider(KeyContainer(storeType, thumbprint, true)))
                {
                    return DotNetUtilities.GetRsaKeyPair(rsa).Private;
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private static CspParameters KeyContainer(CertStoreTypes storeType, string thumbprint, bool existing)
        {
            var flags = CspProviderFlags.UseMachineKeyStore;
            if (existing) flags |= CspProviderFlags.UseExistingKey;
            return new CspParameters { KeyContainerName = "IPWorks-" + thumbprint.ToUpperInvariant(), Flags = flags };
        }
    }
}
