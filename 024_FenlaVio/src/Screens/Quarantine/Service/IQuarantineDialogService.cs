using System.Collections.Generic;
using FenlaVio.Context;
using BranoMex.Contracts.Quarantine;

namespace FenlaVio.Screens.Quarantine.Service
{
    /// <summary>
    /// The dialogs the quarantine view opens: the restore options and the false-detection report.
    /// </summary>
    public interface IQuarantineDialogService : IWindowDialogService
    {
        bool AskRestoreOptions(List<QuarantineFile> quarantineFiles, List<QuarantineRestoreFile> filesToRestore);
        bool AskFalseDetectionDetails(QuarantineFalseDetectedFile quarantineFalseDetectedFile);
    }
}
