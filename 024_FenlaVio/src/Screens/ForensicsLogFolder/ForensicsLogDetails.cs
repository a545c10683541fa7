/*
 * Holds one log entry as a header line and details text.
 */
namespace FenlaVio.Screens.ForensicsLogFolder
{
    public class ForensicsLogDetails
    {
        public string Header { get; set; }
        public string Details { get; set; }
    }
}
