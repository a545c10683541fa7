/*
 * WCF contract for one computer's quarantine: listing items, deleting or restoring selected ones,
 * reporting a falsely detected file and starting a rescan. Delete and restore answer with lists of
 * results, and the false-detection report answers with a single result.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.Quarantine
{
    [ServiceContract]
    public interface IQuarantineService
    {
        [OperationContract]
        List<QuarantineFile> GetQuarantineItems(Computer computer);
        [OperationContract]
        List<QuarantineOperationResult> DeleteQuarantineItems(Computer computer, List<QuarantineFile> selectedItems);
        [OperationContract]
        List<QuarantineOperationResult> RestoreQuarantineItems(Computer computer, List<QuarantineRestoreFile> selectedItems);
        [OperationContract]
        QuarantineOperationResult ReportFalseDetectedFile(Computer computer, QuarantineFalseDetectedFile quarantineFalseDetectedFile);
        [OperationContract]
        void RescanQuarantine(Computer computer);
    }
}
