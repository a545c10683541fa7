/*
 * Contract for working with the quarantine on a remote computer, identified by ComputerInfo:
 * listing, deleting, restoring, reporting a false detection and rescanning.
 * ProcessQuarantineAnswers is the inbound side; it takes a reply's content type and body so that
 * the request methods waiting on that reply can complete.
 */
using System.Collections.Generic;
using BranoMex.Contracts.ApplicationPart;
using BranoMex.Contracts.Quarantine;
using BranoMex.Messages;

namespace BranoMex.Server.QuarantineManagement
{
    public interface IQuarantineManager
    {
        List<QuarantineFile> GetQuarantineItems(ComputerInfo computerInfo);

        List<QuarantineOperationResult> DeleteQuarantineItems(ComputerInfo computerInfo, List<QuarantineFile> selectedItems);

        List<QuarantineOperationResult> RestoreQuarantineItems(ComputerInfo computerInfo, List<QuarantineRestoreFile> selectedItems);

        QuarantineOperationResult ReportFalseDetectedFile(ComputerInfo computerInfo, QuarantineFalseDetectedFile quarantineFalseDetectedFile);

        void RescanQuarantine(ComputerInfo computerInfo);

        void ProcessQuarantineAnswers(ComputerInfo computerInfo, ContentTypes contentType, object bodyContentObject);
    }
}
