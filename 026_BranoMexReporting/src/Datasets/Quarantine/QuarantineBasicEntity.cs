using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.Quarantine
{
    /// <summary>
    /// One detection that was deleted or quarantined; RiskLevel has no column, only its text.
    /// </summary>
    public class QuarantineBasicEntity : ReportBasicEntity, IInfection
    {
        [ReportDataSet(5, "Malware name", 200)]
        public string Name { get; set; }

        public Risk RiskLevel { get; set; }

        [ReportDataSet(6, "Risk level", 120)]
        public string RiskLevelString { get; set; }

        [ReportDataSet(7, "Type", 120)]
        public string Type { get; set; }

        [ReportDataSet(8, "File location", 300)]
        public string FileLocation { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsQuarantined { get; set; }

        /// <summary>
        /// What was done with the file, as text made from IsDeleted and IsQuarantined.
        /// </summary>
        [ReportDataSet(9, 120)]
        public string Event { get; set; }
    }
}
