/*
 * Creates, issues, exports, imports and backs up certificates in the certificate stores through
 * the IPWorks Certmgr component, and formats a certificate's details for logs. Each operation
 * builds a Certmgr with CertmgrBuilder and disposes it when done; where a certificate is returned,
 * it is first read back from the store. GenerateSignedCertificate checks the store before issuing,
 * so repeated calls return the certificate issued earlier, and ExportCertificate runs it before
 * exporting. Every message goes through Log, so a null logger silences the whole class.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using BranoMex.Common;
using nsoftware.IPWorks;
using EemCertificate = nsoftware.IPWorks.Certificate;

namespace BranoMex.CertManager
{
    public static class CertificationManager
    {
        /// <summary>
        /// Prefixes each message with the class tag before passing it on.
        /// </summary>
        private static void Log(Action<string> logger, string message)
        {
            logger?.Invoke($"[Certification manager]: {message}");
        }

        /// <summary>
        /// Makes a self-signed certificate with the options' subject in the options' store, then
        /// opens it again by subject so that the caller gets the stored copy.
        /// </summary>
        public static EemCertificate CreateCertificate(ICertificateOptions certificateOptions, Action<string> logger)
        {
            Log(logger, "Create a new LORDEMEX server certificate.");
            using (var certmgr = new CertmgrBuilder().AddCertificateOptions(certificateOptions)
                                                     .AddValidityTime(certificateOptions.DaysOfValidation).Build())
            {
                // The serial is a random value from 0 up to Int32.MaxValue - 1. Unlike in
                // GenerateSignedCertificate, the store is not searched for a clash.
                certmgr.CreateCertificate(certificateOptions.Subject, new Random().Next(Int32.MaxValue));
            }

            return new EemCertificate(certificateOptions.StoreType,
                                      certificateOptions.Store,
                                      certificateOptions.StorePassword,
                                      certificateOptions.Subject);
        }

        /// <summary>
        /// Returns a certificate with the options' subject and issuer from the options' store, and
        /// issues one if none exists yet. The given certificate signs the new one, because
        /// AddCertificate sets it as Certmgr.Cert before IssueCertificate runs.
        /// </summary>
        public static EemCertificate GenerateSignedCertificate(this EemCertificate certificate, ICertificateOptions certificateOptions, Action<string> logger)
        {
            Log(logger, $"Generate signed certificate with following data: store={certificateOptions.Store}, " +
                        $"store type={certificateOptions.StoreType}, subject={certificateOptions.Subject}");

            EemCertificate result;
            // This first lookup makes the call repeatable: an existing match is returned and no
            // second certificate is issued.
            if (CertificateFinder.TryFindCertificate(new ClientCertificateFindStrategy(certificateOptions), out result))
            {
                Log(logger, "Found certificate with the same data");
                return result;
            }

            Log(logger, "Create a new one certificate.");
            using (var certmgr = new CertmgrBuilder().AddCertificateOptions(certificateOptions).AddCertificate(certificate)
                                         .AddValidityTime(certificateOptions.DaysOfValidation).Build())
            {
                // Picks a serial that no certificate from the same issuer in this store already
                // has.
                var serialNumber = new UniqueIssuerNumberFindStrategy(certificateOptions).Find();
                certmgr.IssueCertificate(certificateOptions.Subject, serialNumber);
            }

            // Reads the issued certificate back from the store, so the result is the stored copy.
            // If it cannot be found, the method throws rather than returning null.
            if (!CertificateFinder.TryFindCertificate(new ClientCertificateFindStrategy(certificateOptions), out result))
            {
                Log(logger, "New certificate is not found");
                throw new CertificateNotFoundException();
            }

            Log(logger, "Created a new certificate in the Windows Certificate Store");
            return result;
        }

        /// <summary>
        /// Makes sure the signed certificate exists, writes it to PFXFile protected by the store
        /// password, and returns the certutil command that imports that file on a client.
        /// </summary>
        public static string ExportCertificate(this EemCertificate certificate,
                                               ICertificateOptions certificateOptions,
                                               Action<string> logger)
        {
            Log(logger, $"Export certificate to a destination - {certificateOptions.PFXFile}");
            // This may issue a new certificate as a side effect when none exists yet.
            var pfxCert = GenerateSignedCertificate(certificate, certificateOptions, logger);

            using (var certmgr = new CertmgrBuilder().AddCertificate(pfxCert).Build())
            {
                certmgr.ExportCertificate(certificateOptions.PFXFile, certificateOptions.StorePassword);
            }

            // The command always names LORDEMEX.Client.pfx whatever PFXFile is, so the file has to
            // reach the client under that name.
            return
                $"CERTUTIL -p {certificateOptions.StorePassword} -importPFX -f LORDEMEX.Client.pfx NoExport";
        }

        /// <summary>
        /// Saves only the public part, as LORDEMEX.Public.cer in directoryName. Returns the command that
        /// adds it to a client's enterprise Root store.
        /// </summary>
        public static string ExportServerPublicCertificate(EemCertificate certificate, int daysOfValidation, string directoryName)
        {
            using (var certmgr = new CertmgrBuilder().AddValidityTime(daysOfValidation).AddCertificate(certificate).Build())
            {
                certmgr.SaveCertificate(Paths.Combine(directoryName, "LORDEMEX.Public.cer"));
            }

            // The file name in the command matches the one saved above, so the command has to run
            // in the folder that holds the file.
            return "CERTUTIL -addstore -enterprise -f -v root LORDEMEX.Public.cer";
        }

        /// <summary>
        /// Imports the PFX file into the options' store with the store password, and passes the
        /// options' subject to ImportCertificate.
        /// </summary>
        public static void RestoreCertificate(ICertificateOptions certificateOptions,
                                              Action<string> logger = null)
        {
            Log(logger, $"Restore certificate using these data: " +
                        $"store type={certificateOptions.StoreType}, store={certificateOptions.Store}," +
                        $" subject={certificateOptions.Subject} from PFX file {certificateOptions.PFXFile}");


            using (var certmgr = new CertmgrBuilder().AddCertificateOptions(certificateOptions).Build())
            {
                certmgr.ImportCertificate(certificateOptions.PFXFile, certificateOptions.StorePassword, certificateOptions.Subject);
            }
        }

        /// <summary>
        /// Writes the certificate to pfxFile only once. An existing file or a null certificate
        /// makes the call do nothing, so an earlier backup is never overwritten.
        /// </summary>
        public static void BackupCertificate(this EemCertificate certificate, string pfxFile,
                                             Action<string> logger = null)
        {
            if (Paths.Exists(pfxFile) || certificate == null)
            {
                return;
            }
            Log(logger, "Backup LORDEMEX server certificate has been done");

            // AddCertificateAndOptions takes the store, store type and password from the
            // certificate itself, so no options object is needed.
            using (var certmgr = new CertmgrBuilder().AddCertificateAndOptions(certificate).Build())
            {
                // The PFX password is the server password rather than the certificate's
                // StorePassword. Restoring the file therefore needs options whose StorePassword
                // comes from GetServerSecurePassword, such as ServerCertificateOptions.
                certmgr.ExportCertificate(Paths.FileDirectoryCreateIfNotExists(pfxFile),
                                          CryptographyService.TranslatePassword(CryptographyService.GetServerSecurePassword()));
            }
        }

        /// <summary>
        /// Builds a multi-line text of the certificate's fields, one "Name: value" line each,
        /// between blank lines.
        /// </summary>
        public static string ToFullInfoString(this EemCertificate certificate)
        {
            var s = new StringBuilder();
            // If reading any property throws, the exception is dropped and the text gathered up to
            // that point is returned. Formatting therefore does not throw for a certificate whose
            // properties cannot be read.
            try
            {
                s.AppendLine();

                s.AppendFormat("Subject: {0}\r\n", certificate.Subject);
                s.AppendFormat("Issuer: {0}\r\n", certificate.Issuer);
                s.AppendFormat("EffectiveDate: {0}\r\n", certificate.EffectiveDate);
                s.AppendFormat("ExpirationDate: {0}\r\n", certificate.ExpirationDate);
                s.AppendFormat("ThumbprintMD5: {0}\r\n", certificate.ThumbprintMD5);
                s.AppendFormat("ThumbprintSHA1: {0}\r\n", certificate.ThumbprintSHA1);
                s.AppendFormat("ThumbprintSHA256: {0}\r\n", certificate.ThumbprintSHA256);
                s.AppendFormat("Usage: {0}\r\n", certificate.Usage);
                s.AppendFormat("Version: {0}\r\n", certificate.Version);
                s.AppendFormat("SerialNumber: {0}\r\n", certificate.SerialNumber);
                s.AppendFormat("PrivateKeyAvailable: {0}\r\n", certificate.PrivateKeyAvailable);
                s.AppendFormat("PublicKey: {0}\r\n", certificate.PublicKey);
                s.AppendFormat("PublicKeyLength: {0}\r\n", certificate.PublicKeyLength);
                s.AppendFormat("PublicKeyAlgorithm: {0}\r\n", certificate.PublicKeyAlgorithm);
                s.AppendFormat("Fingerprint: {0}\r\n", certificate.Fingerprint);
                s.AppendLine();
            }
            catch (Exception)
            {
            }

            return s.ToString();
        }
    }
}
