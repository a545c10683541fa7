/*
 * Sends quarantine commands to a remote computer and blocks the caller until the matching reply is
 * handed in or one minute passes. Each request method clears _errorMessage, resets
 * _resultReadyEvent, builds a CommunicationMessage, logs its XML, passes it to the send delegate,
 * then waits on the event. ProcessQuarantineAnswers stores the reply payload in
 * _quarantineResultObject, or an error text in _errorMessage, and sets the event. The waiting
 * method then casts the payload to the type it expects and maps it into contract objects. All
 * requests share this event and these fields, so calls on one instance must not overlap.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.ApplicationPart;
using BranoMex.Contracts.Quarantine;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Server.Localization;
using BranoMex.Contracts.Server;

#endregion

namespace BranoMex.Server.QuarantineManagement
{
    /// <summary>
    /// Every request method handles errors the same way. An InvalidOperationException (timeout,
    /// reported error, wrong payload) is logged and rethrown. Any other exception is logged only,
    /// and the method returns its result as built so far, usually empty or default.
    /// </summary>
    public class QuarantineManager : IQuarantineManager
    {
        #region Members
        /// <summary>
        /// One shared timeout: every request waits at most one minute for ProcessQuarantineAnswers
        /// to signal before failing with the no-response message.
        /// </summary>
        readonly TimeSpan _defaultWaitQuarantineOperation = TimeSpan.FromMinutes(1);
        private readonly ServerTools _tools;
        /// <summary>
        /// Delivers the XML text of a command to the given computer; the reply does not come back
        /// from this call but through a later call to ProcessQuarantineAnswers.
        /// </summary>
        private readonly Action<ComputerInfo, string> _sendMessage;
        /// <summary>
        /// Non-empty after the wait means the reply's body had the wrong class; request methods
        /// clear it before sending so an earlier failure cannot fail the next call.
        /// </summary>
        private string _errorMessage = "";
        /// <summary>
        /// Reply payload left by ProcessQuarantineAnswers. It holds a List of QuarantineItem for
        /// listing; a List of QuarantineResult for delete, restore and false detection; or the
        /// rescan result value. Each request method recovers it with an as-cast, so a payload of
        /// another type reads as null.
        /// </summary>
        private object _quarantineResultObject;
        /// <summary>
        /// Manual-reset and initially unsignalled. It stays set after ProcessQuarantineAnswers
        /// signals until the next request resets it, so a reply that arrives before WaitOne is
        /// reached is still seen.
        /// </summary>
        private readonly System.Threading.ManualResetEvent _resultReadyEvent = new System.Threading.ManualResetEvent(false);


        #endregion

        #region C-or
        public QuarantineManager(
            ServerTools tools, 
            Action<ComputerInfo, string> sendMessage
            )
        {
            // Only tools is checked here, since every method depends on it for logging and
            // localized messages; sendMessage is stored as given.
            if (tools == null)
            {
                throw new ArgumentNullException("tools");
            }

            _tools = tools;
            _sendMessage = sendMessage;
        }
        #endregion
       
        #region IQuarantineManager impl
        /// <summary>
        /// Asks the computer for its quarantine contents and converts each returned QuarantineItem
        /// into a QuarantineFile. A null computerInfo sends nothing and returns an empty list.
        /// </summary>
        public List<QuarantineFile> GetQuarantineItems(ComputerInfo computerInfo)
        {
            var retVal = new List<QuarantineFile>();
            try
            {

                if (computerInfo != null)
                {

                    // Both resets must come before sending. A leftover error text would fail this
                    // call at once, and a still-set event from the previous reply would let
                    // WaitOne return before this reply arrives.
                    _errorMessage = string.Empty;
                    _resultReadyEvent.Reset();

                    // Prepare Request
                    var message =
                        new CommunicationMessage(
                            MessageTypes.Command,
                            ContentTypes.GetQuarantineInfo, null);

                    // The target is named by ComputerName, falling back to ComputerIp when the
                    // name is null or empty; every method makes the same choice.
                    _tools.LogDebug(
                        CommunicationMessage.GetXml(message),
                        SSLDaemonService.QuarantineCommandSend,
                        string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);


                    _sendMessage(computerInfo, CommunicationMessage.GetXml(message));

                    // Wait for Answer
                    if (!_resultReadyEvent.WaitOne(_defaultWaitQuarantineOperation))
                    {
                        // Reached when no reply signalled within one minute. This and the other
                        // InvalidOperationExceptions below are logged by the first catch and
                        // rethrown to the caller.
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.NoResponse));
                    }
                    // _errorMessage is set when the reply's content type matched but its body was
                    // not the expected message class.
                    if (!string.IsNullOrEmpty(_errorMessage))
                    {
                        throw new InvalidOperationException(_errorMessage);
                    }

                    // A null item list, or a payload stored by a reply of another kind (for
                    // example a List of QuarantineResult from a delete), fails this cast and is
                    // reported as an invalid response.
                    var quarantineResult =
                        _quarantineResultObject as List<QuarantineMessage.QuarantineItem>;
                    if (quarantineResult != null)
                    {
                        // Fields map one to one, with QuarantineItem.QuarantineFile becoming
                        // Quarantine and OriginalFile becoming Source. An empty list from the
                        // computer yields an empty result without error.
                        foreach (QuarantineMessage.QuarantineItem item in quarantineResult)
                        {
                            retVal.Add(
                            new QuarantineFile
                                {
                                    Quarantine = item.QuarantineFile,
                                    Source = item.OriginalFile,
                                    Risk = item.Risk,
                                    Detection = item.Detection,
                                    FoundTime = item.FoundTime,
                                    Submitted = item.Submitted
                                });
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.InvalidResponse));
                    }


                }
            }
            catch (InvalidOperationException ioex)
            {
                _tools.LogException(ioex);
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged only, and retVal is returned as filled so far. For
                // example, a null entry midway through the reply list leaves just the entries
                // before it.
                _tools.LogException(ex);
            }

            return retVal;
        }

        /// <summary>
        /// Asks the computer to delete the given quarantine entries, each identified only by its
        /// Quarantine value, and returns the per-file results the computer reports.
        /// </summary>
        public List<QuarantineOperationResult> DeleteQuarantineItems(ComputerInfo computerInfo, List<QuarantineFile> quarantineFiles)
        {
            var retVal = new List<QuarantineOperationResult>();
            try
            {
                if (computerInfo != null)
                {
                    var data =
                        new QuarantineMessage.DeleteQuarantineInfo();

                    // A null quarantineFiles list throws NullReferenceException here, before
                    // anything is sent; the general catch logs it and an empty list is returned.
                    // An empty list is still sent as a command with no items.
                    foreach (var quarantineFile in quarantineFiles)
                    {
                        data.QuarantineItems.Add(new QuarantineMessage.QuarantineDeleteItem
                                              {
                                                  QuarantineFile = quarantineFile.Quarantine
                                              });
                    }
                    _errorMessage = string.Empty;
                    _resultReadyEvent.Reset();
                    // Prepare Request
                    var message =
                        new CommunicationMessage(
                            MessageTypes.Command,
                            ContentTypes.DeleteQuarantineInfo, data);

                    _tools.LogDebug(
                        CommunicationMessage.GetXml(message),
                        SSLDaemonService.DeleteQuarantineCommandSend,
                        string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);


                    _sendMessage(computerInfo, CommunicationMessage.GetXml(message));

                    // Wait for Answer
                    if (!_resultReadyEvent.WaitOne(_defaultWaitQuarantineOperation))
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.NoResponse));
                    }
                    if (!string.IsNullOrEmpty(_errorMessage))
                    {
                        throw new InvalidOperationException(_errorMessage);
                    }

                    // The results are taken as the computer returns them and are not matched
                    // against the requested files, so their count and order need not follow
                    // quarantineFiles.
                    var quarantineResult =
                        _quarantineResultObject as List<QuarantineMessage.QuarantineResult>;
                    if (quarantineResult != null)
                    {
                        foreach (QuarantineMessage.QuarantineResult item in quarantineResult)
                        {
                            retVal.Add(
                            new QuarantineOperationResult
                            {
                                QuarantineFile = item.QuarantineFile,
                                Result = item.Result
                            }
                            );
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.InvalidResponse));
                    }
                }
            }
            catch (InvalidOperationException ioex)
            {
                _tools.LogException(ioex);
                throw;
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }

            return retVal;
        }

        /// <summary>
        /// Asks the computer to restore the given entries, passing for each file whether to add
        /// exclusions and whether to overwrite, and returns the reported per-file results.
        /// </summary>
        public List<QuarantineOperationResult> RestoreQuarantineItems(ComputerInfo computerInfo, List<QuarantineRestoreFile> restoreItems)
        {
            var retVal = new List<QuarantineOperationResult>();
            try
            {
                if (computerInfo != null)
                {
                    var data =
                        new QuarantineMessage.RestoreQuarantineInfo();

                    // As with delete, a null restoreItems list is caught by the general catch and
                    // yields an empty list with no message sent.
                    foreach (var quarantineRestoreFile in restoreItems)
                    {
                        data.QuarantineItems.Add(
                            new QuarantineMessage.QuarantineRestoreItem
                                {
                                    QuarantineFile = quarantineRestoreFile.QuarantineFile,
                                    IsAddExclusions = quarantineRestoreFile.IsAddExclusions,
                                    IsOverwrite = quarantineRestoreFile.IsOverwrite
                                });
                    }
                    _errorMessage = string.Empty;
                    _resultReadyEvent.Reset();
                    // Prepare Request
                    var message =
                        new CommunicationMessage(
                            MessageTypes.Command,
                            ContentTypes.RestoreQuarantineInfo, data);

                    _tools.LogDebug(
                        CommunicationMessage.GetXml(message),
                        SSLDaemonService.RestoreQuarantineCommandSend,
                        string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);


                    _sendMessage(computerInfo, CommunicationMessage.GetXml(message));

                    // Wait for Answer
                    if (!_resultReadyEvent.WaitOne(_defaultWaitQuarantineOperation))
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.NoResponse));
                    }
                    if (!string.IsNullOrEmpty(_errorMessage))
                    {
                        throw new InvalidOperationException(_errorMessage);
                    }

                    // Restore and delete replies share the QuarantineResult list shape, so the
                    // mapping is identical.
                    var quarantineResult =
                        _quarantineResultObject as List<QuarantineMessage.QuarantineResult>;
                    if (quarantineResult != null)
                    {
                        foreach (QuarantineMessage.QuarantineResult item in quarantineResult)
                        {
                            retVal.Add(
                            new QuarantineOperationResult
                            {
                                QuarantineFile = item.QuarantineFile,
                                Result = item.Result
                            }
                            );
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.InvalidResponse));
                    }


                }
            }
            catch (InvalidOperationException ioex)
            {
                _tools.LogException(ioex);
                throw;
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }

            return retVal;
        }

        /// <summary>
        /// Sends a single false-detection report and returns the first result in the reply. A null
        /// computerInfo returns a new QuarantineOperationResult with its default values.
        /// </summary>
        public QuarantineOperationResult ReportFalseDetectedFile(ComputerInfo computerInfo, QuarantineFalseDetectedFile quarantineFalseDetectedFile)
        {
            var retVal = new QuarantineOperationResult();
            try
            {
                if (computerInfo != null)
                {
                    var data =
                        new QuarantineMessage.FalseDetectionQuarantineInfo
                        {
                            QuarantineItems = new List<QuarantineMessage.FalseDetectionItem>
                                               {
                                                   new QuarantineMessage.FalseDetectionItem
                                                   {
                                                       // A null quarantineFalseDetectedFile throws here,
                                                       // before anything is sent; the general catch logs it
                                                       // and the default result is returned.
                                                       QuarantineFile = quarantineFalseDetectedFile.Quarantine,
                                                       Reason = quarantineFalseDetectedFile.Reason,
                                                       Belongs = quarantineFalseDetectedFile.Belongs,
                                                       Email = quarantineFalseDetectedFile.Email,
                                                       Name = quarantineFalseDetectedFile.Name
                                                   }
                                               }
                        };
                    _errorMessage = string.Empty;
                    _resultReadyEvent.Reset();
                    // Prepare Request
                    var message =
                        new CommunicationMessage(
                            MessageTypes.Command,
                            ContentTypes.FalseDetectionQuarantineInfo, data);

                    _tools.LogDebug(
                        CommunicationMessage.GetXml(message),
                        SSLDaemonService.RestoreQuarantineCommandSend,
                        string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);


                    _sendMessage(computerInfo, CommunicationMessage.GetXml(message));

                    // Wait for Answer
                    if (!_resultReadyEvent.WaitOne(_defaultWaitQuarantineOperation))
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.NoResponse));
                    }
                    if (!string.IsNullOrEmpty(_errorMessage))
                    {
                        throw new InvalidOperationException(_errorMessage);
                    }

                    var quarantineResult =
                        _quarantineResultObject as List<QuarantineMessage.QuarantineResult>;
                    if (quarantineResult != null)
                    {
                        // Only the first entry is used because the request carries exactly one
                        // item. An empty list is treated as an invalid response, not as an empty
                        // success.
                        var firstResult = quarantineResult.FirstOrDefault();
                        if (firstResult != null)
                        {
                            retVal.QuarantineFile = firstResult.QuarantineFile;
                            retVal.Result = firstResult.Result;
                        }
                        else
                        {
                            throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.InvalidResponse));
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.InvalidResponse));
                    }


                }
            }
            catch (InvalidOperationException ioex)
            {
                _tools.LogException(ioex);
                throw;
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }

            return retVal;
        }

        /// <summary>
        /// Asks the computer to rescan its quarantine and returns nothing; success means only that
        /// a reply of the expected shape arrived in time.
        /// </summary>
        public void RescanQuarantine(ComputerInfo computerInfo)
        {
            try
            {
                if (computerInfo != null)
                {
                    _errorMessage = string.Empty;
                    _resultReadyEvent.Reset();
                    // Prepare Request
                    var message =
                        new CommunicationMessage(
                            MessageTypes.Command,
                            ContentTypes.RescanQuarantineInfo, null);

                    _tools.LogDebug(
                        CommunicationMessage.GetXml(message),
                        SSLDaemonService.RescanQuarantineCommandSend,
                        string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);


                    _sendMessage(computerInfo, CommunicationMessage.GetXml(message));

                    // Wait for Answer
                    if (!_resultReadyEvent.WaitOne(_defaultWaitQuarantineOperation))
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.NoResponse));
                    }
                    if (!string.IsNullOrEmpty(_errorMessage))
                    {
                        throw new InvalidOperationException(_errorMessage);
                    }

                    // The rescan reply is stored as its Result value. The as-cast to int? succeeds
                    // only for a boxed int and gives null for anything else, and the value itself
                    // is not inspected.
                    var quarantineResult = _quarantineResultObject as int?;
                    if (!quarantineResult.HasValue)
                    {
                        throw new InvalidOperationException(_tools.GetString(Localization.QuarantineManager.InvalidResponse));
                    }
                }
            }
            catch (InvalidOperationException ioex)
            {
                _tools.LogException(ioex);
                throw;
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }
        }

        /// <summary>
        /// Completes the pending request. Given a reply's content type and body object, it stores
        /// the matching payload or an error text and then signals _resultReadyEvent.
        /// </summary>
        public void ProcessQuarantineAnswers(ComputerInfo computerInfo, ContentTypes contentType, object bodyContentObject)
        {
            try
            {
                // Listing replies arrive under GetQuarantineInfo, the same content type as the
                // request, while the other commands reply with a content type ending in Result.
                switch (contentType)
                {
                    case ContentTypes.GetQuarantineInfo:
                        {
                            var quarantineInfo = bodyContentObject as QuarantineMessage.QuarantineInfo;
                            if (quarantineInfo != null)
                            {
                                _quarantineResultObject = quarantineInfo.QuarantineItems;
                            }
                            else
                            {
                                // A body of the wrong class is recorded as an error rather than
                                // thrown, so the waiting request still wakes and fails with the
                                // UnexpectedResponse text.
                                _errorMessage =
                                    _tools.GetString(Localization.QuarantineManager.UnexpectedResponse);
                            }
                        }
                        break;
                    case ContentTypes.RestoreQuarantineInfoResult:
                        {
                            var restoreQuarantineInfoResult = bodyContentObject as QuarantineMessage.RestoreQuarantineInfoResult;
                            if (restoreQuarantineInfoResult != null)
                            {
                                _quarantineResultObject = restoreQuarantineInfoResult.QuarantineItems;
                            }
                            else
                            {
                                _errorMessage =
                                    _tools.GetString(Localization.QuarantineManager.UnexpectedResponse);
                            }
                        }
                        break;
                    case ContentTypes.DeleteQuarantineInfoResult:
                        {
                            var deleteQuarantineInfoResult = bodyContentObject as QuarantineMessage.DeleteQuarantineInfoResult;
                            if (deleteQuarantineInfoResult != null)
                            {
                                _quarantineResultObject = deleteQuarantineInfoResult.QuarantineItems;
                            }
                            else
                            {
                                _errorMessage =
                                    _tools.GetString(Localization.QuarantineManager.UnexpectedResponse);
                            }
                        }
                        break;
                    case ContentTypes.FalseDetectionQuarantineInfoResult:
                        {
                            var falseDetectionQuarantineInfoResult = bodyContentObject as QuarantineMessage.FalseDetectionQuarantineInfoResult;
                            if (falseDetectionQuarantineInfoResult != null)
                            {
                                _quarantineResultObject = falseDetectionQuarantineInfoResult.QuarantineItems;
                            }
                            else
                            {
                                _errorMessage =
                                    _tools.GetString(Localization.QuarantineManager.UnexpectedResponse);
                            }
                        }
                        break;
                    case ContentTypes.RescanQuarantineInfoResult:
                        {
                            var rescanQuarantineInfoResult = bodyContentObject as QuarantineMessage.RescanQuarantineInfoResult;
                            if (rescanQuarantineInfoResult != null)
                            {
                                _quarantineResultObject = rescanQuarantineInfoResult.Result;
                            }
                            else
                            {
                                _errorMessage =
                                    _tools.GetString(Localization.QuarantineManager.UnexpectedResponse);
                            }
                        }
                        break;
                    default:
                        // Unknown content types are only logged; the event below is still set for
                        // them.
                        _tools.LogDebug(
                            string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: unknown",
                                          string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName));

                        break;
                }
                // Set for every case, success or error, so the waiting request wakes. If anything
                // above throws, the catch only logs and the event stays unset, so the request ends
                // with the no-response error after one minute.
                _resultReadyEvent.Set();
            }
            catch (Exception exc)
            {
                _tools.LogException(exc);                
            }
        }
        #endregion
    }
}
