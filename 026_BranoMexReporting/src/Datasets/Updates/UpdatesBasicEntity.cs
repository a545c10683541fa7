namespace BranoMex.Reporting.Datasets.Updates
{
    /// <summary>
    /// One update run of a computer; Success has no column, only its text.
    /// </summary>
    public class UpdatesBasicEntity : ReportBasicEntity, IUpdate
    {
        public bool Success { get; set; }

        [ReportDataSet(5, "Result", 120)]
        public string UpdateResult { get; set; }
    }
}
