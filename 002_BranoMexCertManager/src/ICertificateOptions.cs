/*
 * Settings shared by certificate lookup, creation, export and import: the subject and issuer to
 * match, the store and its type, the store password, the PFX path and the validity days.
 */
using System.Security;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public interface ICertificateOptions
    {
        string Subject { get; }
        string Issuer { get; }
        string Store { get; }
        CertStoreTypes StoreType { get; }
        string StorePassword { get; }
        string PFXFile { get; }
        int DaysOfValidation { get; }
    }
}
