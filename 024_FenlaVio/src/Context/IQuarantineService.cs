/*
 * Quarantine operations for one computer: list its files, delete or restore selected files with a
 * list of results, report a false detection, or rescan.
 */
using System.Collections.Generic;
using BranoMex.Contracts.Quarantine;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Context
{
    public interface IQuarantineService
    {
        List<QuarantineFile> GetQuarantineItems(Computer computer);
        List<QuarantineOperationResult> DeleteQuarantineItems(Computer computer, List<QuarantineFile> selectedItems);
        List<QuarantineOperationResult> RestoreQuarantineItems(Computer computer, List<QuarantineRestoreFile> selectedItems);
        QuarantineOperationResult ReportFalseDetectedFile(Computer computer, QuarantineFalseDetectedFile quarantineFalseDetectedFile);
        void RescanQuarantine(Computer computer);
    }
}
