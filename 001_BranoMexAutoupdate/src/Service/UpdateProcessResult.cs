/*
 * Plain holder of string values from one update process; each property is settable and stays null
 * until assigned.
 */
namespace BranoMex.Autoupdate.Service
{
    internal class UpdateProcessResult
    {
        public string KeyId { get; set; }
        public string AnswerStatus { get; set; }
        public string LicenseDetails { get; set; }
        public string KeyGuid { get; set; }
        public string UpdateGuid { get; set; }
        public string RemapGuid { get; set; }
    }
}
