/*
 * Sends quarantine commands to the agent on a managed computer, maps the agent's replies into the
 * server's contract types, and routes incoming quarantine answers to ProcessAnswer. Each request
 * method looks up the ComputerInfo for a Computer and builds the request payload. It then calls
 * SendMessageAndGetResult with a localized command key, MessageTypes.Command, the request content
 * type, the payload and the ComputerInfo, and copies the typed reply into result objects. An
 * InvalidOperationException, including those thrown here on an unusable reply, is logged and
 * rethrown; other exceptions pass through without being logged here.
 */
using BranoMex.Contracts.Quarantine;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Messages;
using BranoMex.Messages.Structures.QuarantineMessage;
using BranoMex.Server.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using LocalQuarantineService = BranoMex.Server.Localization.QuarantineService;

namespace BranoMex.Server
{
    /// <summary>
    /// EAM Quarantine service manager.
    /// </summary>
    [ServiceId(ServiceId.QuarantineService)]
    public class QuarantineProvider : BaseServiceManager, IQuarantineProvider
    {
        public QuarantineProvider(ServerTools tools) : base(tools)
        {
        }

        /// <summary>
        /// Process Quarantine answers
        /// </summary>
        /// <param name="computerInfo">Computer info where from data are comming</param>
        /// <param name="contentType">Content type</param>
        /// <param name="bodyContentObject">Body content</param>
        public void ProcessQuarantineAnswers(ComputerInfo computerInfo, ContentTypes contentType, object bodyContentObject)
        {
            // Each reply content type is paired with the payload type its request method below
            // expects from SendMessageAndGetResult: a list of QuarantineItem for QuarantineInfo, a
            // list of QuarantineResult for the restore, delete and false-detection results, and a
            // plain object for rescan.
            switch (contentType)
            {
                case ContentTypes.QuarantineInfo:
                    // The as cast and ?. yield null when the body is not the expected message
                    // type, so ProcessAnswer receives null instead of an exception being thrown
                    // here.
                    ProcessAnswer<List<QuarantineItem>>((bodyContentObject as QuarantineInfo)?.QuarantineItems);
                    break;

                case ContentTypes.RestoreQuarantineInfoResult:
                    ProcessAnswer<List<QuarantineResult>>((bodyContentObject as RestoreQuarantineInfoResult)?.QuarantineItems);
                    break;

                case ContentTypes.DeleteQuarantineInfoResult:
                    ProcessAnswer<List<QuarantineResult>>((bodyContentObject as DeleteQuarantineInfoResult)?.QuarantineItems);
                    break;

                case ContentTypes.FalseDetectionQuarantineInfoResult:
                    ProcessAnswer<List<QuarantineResult>>((bodyContentObject as FalseDetectionQuarantineInfoResult)?.QuarantineItems);
                    break;

                case ContentTypes.RescanQuarantineInfoResult:
                    ProcessAnswer<object>((bodyContentObject as RescanQuarantineInfoResult)?.Result);
                    break;

                default:
                    // Unknown content types are only logged, with the computer named by its
                    // computer name or, when that is empty, by its IP address; computerInfo is
                    // used nowhere else in this method.
                    Tools.LogDebug(
                        $"'{(string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName)}': UNEXPECTED MESSAGE RECEIVED: unknown");
                    break;
            }
        }

        /// <summary>
        /// Gets the quarantine items.
        /// </summary>
        /// <param name="computer">Computer where from quarantine items should be searched</param>
        /// <returns>List of quarantine items</returns>
        public List<QuarantineFile> GetQuarantineItems(Computer computer)
        {
            var quarantineFiles = new List<QuarantineFile>();

            // The lookup sits outside the try, so a failure here is not logged by this method's
            // catch.
            var computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            try
            {
                // The request carries no payload, and the reply is read as a list of
                // QuarantineItem.
                var items = SendMessageAndGetResult<List<QuarantineItem>>(
            computerInfo,
            LocalQuarantineService.QuarantineCommandSend,
            MessageTypes.Command,
            ContentTypes.QuarantineInfo,
            null,                                                     // Request info does not have any content
            computerInfo);

                // Each agent item becomes one QuarantineFile: QuarantineFile and OriginalFile are
                // renamed to Quarantine and Source, and the other four fields copy across
                // unchanged.
                quarantineFiles.AddRange(items.Select(quarantineItem => new QuarantineFile
                {
                    Quarantine = quarantineItem.QuarantineFile,
                    Source = quarantineItem.OriginalFile,
                    Risk = quarantineItem.Risk,
                    Detection = quarantineItem.Detection,
                    FoundTime = quarantineItem.FoundTime,
                    Submitted = quarantineItem.Submitted
                }));

                return quarantineFiles;
            }
            catch (InvalidOperationException ex)
            {
                // Logged and rethrown, so the caller still sees the failure.
                Tools.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the quarantine items.
        /// </summary>
        /// <param name="computer">Computer where from quarantine items should be deleted</param>
        /// <param name="quarantineFiles">List of quarantines to delete</param>
        /// <returns>Operation result</returns>
        public List<QuarantineOperationResult> DeleteQuarantineItems(Computer computer, List<QuarantineFile> quarantineFiles)
        {
            var quarantineOperationResults = new List<QuarantineOperationResult>();

            var computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            try
            {
                var deleteInfo = new DeleteQuarantineInfo();
                // Only the Quarantine path of each file goes into the request; the other
                // QuarantineFile fields are dropped.
                foreach (var file in quarantineFiles)
                {
                    deleteInfo.QuarantineItems.Add(new QuarantineDeleteItem
                    {
                        QuarantineFile = file.Quarantine,
                    });
                }

                var items = SendMessageAndGetResult<List<QuarantineResult>>(
            computerInfo,
            LocalQuarantineService.DeleteQuarantineCommandSend,
            MessageTypes.Command,
            ContentTypes.DeleteQuarantineInfo,
            deleteInfo,
            computerInfo);

                // Results are built from what the agent returns, one per reply item, so their
                // count and order follow the reply and not quarantineFiles.
                quarantineOperationResults.AddRange(items.Select(quarantineItem => new QuarantineOperationResult
                {
                    QuarantineFile = quarantineItem.QuarantineFile,
                    Result = quarantineItem.Result,
                }));

                return quarantineOperationResults;
            }
            catch (InvalidOperationException ex)
            {
                Tools.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Restores the quarantine items.
        /// </summary>
        /// <param name="computer">Computer where from quarantine items should be restored</param>
        /// <param name="restoreItems">List of quarantines to restore</param>
        /// <returns>Operation result</returns>
        public List<QuarantineOperationResult> RestoreQuarantineItems(Computer computer, List<QuarantineRestoreFile> restoreItems)
        {
            var quarantineOperationResults = new List<QuarantineOperationResult>();

            var computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            try
            {
                var restoreInfo = new RestoreQuarantineInfo();
                foreach (var file in restoreItems)
                {
                    // The overwrite and add-exclusions choices are carried per item, so files in
                    // one request can use different settings.
                    restoreInfo.QuarantineItems.Add(new QuarantineRestoreItem
                    {
                        QuarantineFile = file.QuarantineFile,
                        IsAddExclusions = file.IsAddExclusions,
                        IsOverwrite = file.IsOverwrite,
                    });
                }

                var items = SendMessageAndGetResult<List<QuarantineResult>>(
            computerInfo,
            LocalQuarantineService.RestoreQuarantineCommandSend,
            MessageTypes.Command,
            ContentTypes.RestoreQuarantineInfo,
            restoreInfo,
            computerInfo);

                // Mapped the same way as in DeleteQuarantineItems, one result per reply item.
                quarantineOperationResults.AddRange(items.Select(quarantineItem => new QuarantineOperationResult
                {
                    QuarantineFile = quarantineItem.QuarantineFile,
                    Result = quarantineItem.Result,
                }));

                return quarantineOperationResults;
            }
            catch (InvalidOperationException ex)
            {
                Tools.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Reports the false detected file.
        /// </summary>
        /// <param name="computer">Computer where from reports should be sent</param>
        /// <param name="quarantineFalseDetectedFile">Report info</param>
        /// <returns>Operation result</returns>
        public QuarantineOperationResult ReportFalseDetectedFile(Computer computer, QuarantineFalseDetectedFile quarantineFalseDetectedFile)
        {
            var computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            // Filled only after a valid reply; on any failure the method throws instead of
            // returning it.
            var ret = new QuarantineOperationResult();

            try
            {
                // The request always holds exactly one item, built from the single report.
                var detectionInfo = new FalseDetectionQuarantineInfo
                {
                    QuarantineItems = new List<FalseDetectionItem>
                    {
                        new FalseDetectionItem
                        {
                            QuarantineFile = quarantineFalseDetectedFile.Quarantine,
                            Reason = quarantineFalseDetectedFile.Reason,
                            Belongs = quarantineFalseDetectedFile.Belongs,
                            Email = quarantineFalseDetectedFile.Email,
                            Name = quarantineFalseDetectedFile.Name
                        }
                    }
                };

                // Only the first reply item is used; an empty list gives null.
                var item = SendMessageAndGetResult<List<QuarantineResult>>(
            computerInfo,
            LocalQuarantineService.RestoreQuarantineCommandSend,
            MessageTypes.Command,
            ContentTypes.FalseDetectionQuarantineInfo,
            detectionInfo,
            computerInfo).FirstOrDefault();

                if (item == null)
                {
                    // Thrown inside the try, so the catch below logs it before rethrowing, just as
                    // it does for a messaging failure.
                    throw new InvalidOperationException(Tools.GetString(BaseManager.InvalidResponse, computerInfo));
                }

                ret.QuarantineFile = item.QuarantineFile;
                ret.Result = item.Result;
                return ret;
            }
            catch (InvalidOperationException ex)
            {
                Tools.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends command to rescan Quarantine.
        /// </summary>
        /// <param name="computer">Computer where from reports should be sent</param>
        public void RescanQuarantine(Computer computer)
        {
            // Returns nothing, so the caller learns of success only because the method does not
            // throw.
            var computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            try
            {
                // The rescan request carries no payload, and the reply is read as a plain object.
                var item = SendMessageAndGetResult<object>(
            computerInfo,
            LocalQuarantineService.RescanQuarantineCommandSend,
            MessageTypes.Command,
            ContentTypes.RescanQuarantineInfo,
            null,
            computerInfo);

                // A reply counts as valid only if it is a boxed int; its value is not checked, and
                // a null reply fails the test and throws.
                if (!(item is int))
                {
                    throw new InvalidOperationException(Tools.GetString(BaseManager.InvalidResponse, computerInfo));
                }
            }
            catch (InvalidOperationException ex)
            {
                Tools.LogException(ex);
                throw;
            }
        }
    }
}
