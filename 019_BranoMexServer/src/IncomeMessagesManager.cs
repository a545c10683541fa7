/*
 * Routes messages from connected client computers to the right handling. ProcessIncomeMessage
 * deserializes the raw text into a CommunicationMessage and dispatches it by message kind (answer,
 * request or unsolicited "None") and then by content type. Answers drive the connection handshake:
 * a ClientInfo answer finds the computer record and either connects it or sends a token request,
 * and a matching TokenInfo answer then authorizes it. After a successful connect the server
 * requests EAM info and pushes settings. Unsolicited messages update status, EAM info, client info
 * and logs, and log entries become forensics records plus saved infection, blocked-host,
 * behavior-blocker and update events. State is shared through the ComputerInfo session object
 * passed to each method and through the global Context services.
 */
using System;
using System.Linq;
using System.Xml;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Common.Extensions.Db.Ms.Sql;
using BranoMex.Common.Extensions.Serializers;
using BranoMex.Common.Localization;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;
using BranoMex.Localization;
using BranoMex.Log;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.InfoMessage;
using BranoMex.Server.Localization;
using EamUpdateInfo=BranoMex.Entities.Db.System.EamUpdateInfo;
using BranoMex.Log.Extensions;
using BranoMex.Server.Services;


namespace BranoMex.Server
{
   /// <summary>
   ///    Core implementation of incoming messages manager
   /// </summary>
   public class IncomeMessagesManager : IIncomeMessagesManager
   {
      #region Constants

      public const string TEST_MESSAGE = "TEST";

      #endregion

      #region Fields

      /// <summary>
      /// Turns deleted/quarantined flags, infection types, malware events, blocked-host types and
      /// behavior-blocker types into localized text for the log lines the three event handlers
      /// write.
      /// </summary>
      private readonly IReportLocalizer _reportLocalizer;

      /// <summary>
      /// Shared server helpers used throughout: loggers, localized strings, the skin provider that
      /// supplies the EAM product name, and the Execute/SilentExecute wrappers.
      /// </summary>
      private ServerTools Tools { get; }

      #endregion

      #region Constructor

      public IncomeMessagesManager(ServerTools tools)
      {
         Tools = tools;
         // The localizer is built from the same tools instance, so its output follows the same
         // localization setup as this class's own messages.
         _reportLocalizer = new ReportLocalizer(tools);
      }

      #endregion

      #region Logging

      /// <summary>
      /// A session whose ComputerId is zero or more is treated as bound to a computer, and the
      /// entry is logged against that computer's record. A null session or a negative id (for
      /// example -1 before the computer is identified) goes to the general logger instead.
      /// </summary>
      private void LogDebug(ComputerInfo computerInfo, LocalString message, params object[] args)
      {
         //If we have not get the computer yet take common logger
         if (computerInfo != null && computerInfo.ComputerId >= 0)
         {
            var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
            Tools.LogDebug(computer, message, args);
         }
         else Tools.LogDebug(message, args);
      }

      /// <summary>
      /// Chooses the logger the same way LogDebug does: per computer when the session has an id of
      /// zero or more, otherwise the general logger.
      /// </summary>
      private void LogWarning(ComputerInfo computerInfo, LocalString message, params object[] args)
      {
         if (computerInfo != null && computerInfo.ComputerId >= 0)
         {
            var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);

            Tools.LogWarning(computer, message, args);
         }
         else Tools.LogWarning(message, args);
      }

      #endregion

      #region Users & Groups Manager

      /// <summary>
      /// Binds the session to a user record by storing that user's id in computerInfo.UserId. If
      /// the user name or domain is null or empty, or the provider returns no user, UserId keeps
      /// whatever value it already had.
      /// </summary>
      private void AddOrUpdateUser(ComputerInfo computerInfo, ClientInfo clientInfo)
      {
         var username = clientInfo.UserName;
         var domainname = clientInfo.DomainName;
         
         if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(domainname))
         {
            return;
         }

         // The computer name comes from the session, not from clientInfo. In ConnectComputerByInfo
         // this runs before the session's ComputerName is overwritten, so the lookup uses the name
         // the session held before that step.
         var user = Context.UserInfoProviderService.GetUser(username, domainname, computerInfo.ComputerName);

         if (user != null)
         {
            computerInfo.UserId = user.UserId;
         }
      }

      #endregion

      #region ClientInfo

      /// <summary>
      /// Refreshes the session and the stored EAM record from a newer ClientInfo. It copies domain
      /// and OS into the session, re-resolves the user, then writes the license key, last user,
      /// last user group, OS, IP and UTC connect time into the computer's EAM record and saves it.
      /// Returns early on null input, or when the computer or its EAM record cannot be found. In
      /// that second case the session changes already made are kept.
      /// </summary>
      private void UpdateClientUserUnfo(ComputerInfo computerInfo, ClientInfo newClientInfo)
      {
         if (newClientInfo == null)
         {
            return;
         }

         Tools.LogDebug(Tools.GetString(LogDebugString.ClientInfoWasUpdated, newClientInfo.ComputerName, newClientInfo.DomainName,
                                            newClientInfo.UserName, newClientInfo.UniqueName));

         // Only domain and OS are copied into the session here; the session's ComputerName is left
         // as it is.
         computerInfo.DomainName = newClientInfo.DomainName;
         computerInfo.OperationSystem = newClientInfo.OperationSystem;

         AddOrUpdateUser(computerInfo, newClientInfo);

         // set last user
         var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
         if (computer == null)
         {
            return;    // something is going wrong
         }
         var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computer);
         if (eamInfo == null)
         {
            return;  // something is going wrong
         }

         // The license is overwritten even when the client sends an empty key.
         // SaveComputerEamInfo, by contrast, copies only non-empty keys.
         eamInfo.License = newClientInfo.LicenseKey;
         var userName = Context.UserInfoProviderService.GetUserName(computerInfo);
         // A blank user name keeps the previously stored last user. The user group on the next
         // line is written even when it is blank.
         if (!string.IsNullOrWhiteSpace(userName))
         {
            eamInfo.LastUser = userName;
         }
         eamInfo.LastUserGroup = Context.UserInfoProviderService.GetUserGroupName(computerInfo);
         eamInfo.OperationSystem = computerInfo.OperationSystem;
         eamInfo.IP = computerInfo.ComputerIp;
         eamInfo.LastConnected = DateTime.UtcNow;
         // The save uses a computer freshly fetched by the session id, not the `computer` variable
         // fetched above.
         Context.ComputerInfoProviderService.SaveEamInfo(Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId), eamInfo);
      }

      #endregion

      #region Connecting

      /// <summary>
      ///   Load computer info from the provided message, Find computer and assigned session info to it
      /// </summary>
      private void ConnectComputerByInfo(ClientInfo clientInfo, ComputerInfo computerInfo)
      {
         // With no client info the method logs a warning and returns without disconnecting. The
         // caller's IsComputerConnected check then skips the post-connect steps.
         if (clientInfo == null)
         {
            LogWarning(computerInfo, SSLDaemonService.UndefinedEAMComputerInfo, computerInfo,
                           Tools.SkinProvider.EAMName, computerInfo.ComputerIp);
            return;
         }

         Tools.LogDebug(Tools.GetString(LogDebugString.ClientInfoWasProvided, clientInfo.ComputerName, clientInfo.DomainName,
                                        clientInfo.UserName, clientInfo.UniqueName));

         // Looks the record up by the session's id first. If that fails, it falls back to domain
         // plus computer name from the client info, and the session adopts the found record's id.
         var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);


         if (computer == null)
         {
            computer = Context.ComputerInfoProviderService.GetComputer(clientInfo.DomainName, clientInfo.ComputerName);
            if (computer != null )
            {
               Context.ComputerInfoProviderService.UpdateComputer(computer);
               computerInfo.ComputerId = computer.ComputerId;
            }
         }


         AddOrUpdateUser(computerInfo, clientInfo);

         computerInfo.ComputerName = clientInfo.ComputerName;
         computerInfo.DomainName = clientInfo.DomainName;

         // Whichever lookup succeeded, the session gets the record's id and the record stores the
         // client's license key. A computer found by name is therefore passed to UpdateComputer
         // twice.
         if (computer != null)
         {
            computerInfo.ComputerId = computer.ComputerId;
            computer.License = clientInfo.LicenseKey;
            Context.ComputerInfoProviderService.UpdateComputer(computer);
         }


         // There are three outcomes. A known but unauthorized computer is sent a token request,
         // and the session stays unauthorized until a TokenInfo answer matches in
         // LoadTokenInfoFromMessage. An authorized computer is marked authorized and connected. An
         // unknown computer is logged as an error and disconnected.
         if (computer != null && !computer.IsAuthorized)
         {
            Context.ClientProviderService.SendTokenInfoRequest(computer);
         }
         else if (computer != null)
         {
            computerInfo.IsAuthorized = true;
            Context.ComputerInfoProviderService.ConnectComputer(computer);
            LogDebug(computerInfo, SSLDaemonService.EAMClientConnected, computerInfo, Tools.SkinProvider.EAMName);
         }
         else
         {
            Tools.LogError(SSLDaemonService.ConnectionErrorComputerNotFound, clientInfo.ComputerName, clientInfo.DomainName);
            Context.SSLDaemonProviderService.Disconnect(computerInfo);

         }
      }

      #endregion

      #region Communication and Messages

      /// <summary>
      /// Sends a Request/EAMInfo message with no body. The client's reply arrives as an Answer with
      /// EAMInfo content and is stored by SaveComputerEamInfo. The message is serialized once for
      /// the debug log and again for sending.
      /// </summary>
      private void SendEamInfoRequest(ComputerInfo computerInfo)
      {
         CommunicationMessage message = new CommunicationMessage(MessageTypes.Request, ContentTypes.EAMInfo);
         Tools.LogDebug(message.Serialize(), ClientProvider.SendingEAMInfoRequest, computerInfo, Tools.SkinProvider.EAMName);
         Context.SSLDaemonProviderService.SendMessage(computerInfo, message.Serialize());
      }

      /// <summary>
      /// Merges an EAM status report from the client into the computer's stored EAM record, saves
      /// it, registers the reported license and invalidates the computer's cache. A null report is
      /// only logged.
      /// </summary>
      private void SaveComputerEamInfo(ClientEAMInfo clientEamInfo, ComputerInfo computerInfo)
      {
         if (clientEamInfo == null)
         {
            // "Unknown" fills in the name when the session itself is null, so the debug message
            // can still be formatted.
            var computerName = computerInfo?.ComputerName ?? "Unknown";
            Tools.LogDebug(Tools.GetString(LogDebugString.LoadComputerEamInfoFromMessageClientEAMInfoIsNull, computerName,computerName));
            return;
         }

         LogDebug(computerInfo, SSLDaemonService.EAMGetEAMInfo, computerInfo, Tools.SkinProvider.EAMName);

         var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
         var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computer);

         // An empty reported key leaves the stored license unchanged, so a client that reports no
         // key does not erase it.
         if (!String.IsNullOrEmpty(clientEamInfo.LicenseKey))
         {
            eamInfo.License = clientEamInfo.LicenseKey;
         }
         eamInfo.EAMInstalled = clientEamInfo.EAMInstalled;
         eamInfo.LicenseStatus = clientEamInfo.LicenseStatus;

         if (eamInfo.LastLicenseUpdateStatus == LicenseInfoSubType.Unknown)
            eamInfo.LastLicenseUpdateStatus = LicenseInfoSubType.None;
         eamInfo.LastLicenseUpdateStatus = clientEamInfo.LastLicenseUpdateStatus;


         eamInfo.ExpiredDate = clientEamInfo.ExpiredDate;
         eamInfo.AutomaticUpdates = clientEamInfo.AutomaticUpdates;
         eamInfo.BehaviorBlocker = clientEamInfo.BehaviorBlocker;
         eamInfo.FileGuard = clientEamInfo.FileGuard;
         eamInfo.LastMalwareDetection = clientEamInfo.LastMalwareDetection;
         eamInfo.LastScan = clientEamInfo.LastScan;
         eamInfo.SurfProtection = clientEamInfo.SurfProtection;
         eamInfo.UpToDate = clientEamInfo.UpToDate;
         eamInfo.Version = clientEamInfo.Version;

         // OS and IP come from the session rather than from the report.
         eamInfo.OperationSystem = computerInfo.OperationSystem;
         eamInfo.IP = computerInfo.ComputerIp;
         // A blank user name or blank group leaves the previous value in place. This differs from
         // UpdateClientUserUnfo, which writes the group even when it is blank.
         var userName = Context.UserInfoProviderService.GetUserName(computerInfo);
         if (!string.IsNullOrWhiteSpace(userName))
         {
            eamInfo.LastUser = userName;
         }
         var userGroupName = Context.UserInfoProviderService.GetUserGroupName(computerInfo);
         if (!string.IsNullOrWhiteSpace(userGroupName))
         {
            eamInfo.LastUserGroup = userGroupName;
         }
         // The connect time is the server's UTC clock. LastUpdate on the next line is taken from
         // the client's report.
         eamInfo.LastConnected = DateTime.UtcNow;
         eamInfo.LastUpdate = clientEamInfo.LastUpdate;
         eamInfo.SettingsChanged = clientEamInfo.SettingsChanged;
         eamInfo.ScanRequired = clientEamInfo.ScanRequired;
         Context.ComputerInfoProviderService.SaveEamInfo(Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId), eamInfo);

         // The license is registered only when the client reported a key. At this point
         // eamInfo.License equals that reported key, because the same condition set it above.
         if (!String.IsNullOrEmpty(clientEamInfo.LicenseKey))
         {
            Context.LicenseProviderService.AddIfNotExistLicense(eamInfo.License, clientEamInfo.LicenseType);
         }

         // The cache is invalidated after the save so that later reads of this computer pick up
         // the new values.
         Context.ComputerInfoProviderService.InvalidateCache(computer);
      }
      #endregion

      #region Authentication

      /// <summary>
      /// Authenticates a computer that was sent a token request. It compares the received token
      /// with the pending token stored for the computer, using a case-insensitive invariant-culture
      /// comparison, so a stored "AbC1" matches a received "abc1". On a match it marks both the
      /// record and the session authorized, saves the record, invalidates the stored token, updates
      /// the computer's license immediately and resets the attempt counter. With no pending token
      /// or a mismatch it returns false and changes nothing.
      /// </summary>
      private static bool LoadTokenInfoFromMessage(TokenInfo tokenInfo, ComputerInfo computerInfo)
      {
         var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);

         var token = Context.PackageProviderService.GetToken(computer);

         if (token == null || !string.Equals(token.Token, tokenInfo.Token, StringComparison.InvariantCultureIgnoreCase))
         {
            return false;
         }

         computer.IsAuthorized = true;
         computerInfo.IsAuthorized = true;

         Context.ComputerInfoProviderService.UpdateComputer(computer);
         Context.PackageProviderService.InvalidateToken(computer);
         Context.LicenseProviderService.UpdateIfExistLicenseImmediatelly(computer.License);

         computerInfo.NumberAttepmts = 0;

         return true;
      }

      #endregion

      #region IIncomeMessagesManager

      /// <summary>
      ///    Process message received from the client
      /// </summary>
      public void ProcessIncomeMessage(string messageContent, ComputerInfo computerInfo)
      {
         // A null session is logged and dropped before any parsing takes place.
         if (computerInfo == null)
         {
            Tools.LogDebug(Tools.GetString(LogDebugString.ErrorProcessIncomeMessageComputerInfoIsNull));
            return;
         }

         // The receive time is set in local time before parsing. It is therefore updated even when
         // the content fails to deserialize or deserializes to null.
         computerInfo.RecieveTime = DateTime.Now;
         Tools.Execute(() =>
         {
            CommunicationMessage message;
            try
            {
            
               // A deserialization exception is logged together with the raw content and stops
               // processing. A null result is dropped without logging.
               message = CommunicationMessage.Deserialize(messageContent);
               

               if (message == null)
                  return;
            }
            catch(Exception e)
            {
               Tools.LogError(SSLDaemonService.EAMErrorParsingMessage, computerInfo, e.Message, messageContent);
               return;
            }

            object bodyContentObject = message.GetContent();
            // The envelope's UserParameter is kept for old clients, whose EAMPermissionsInfo
            // requests carry the user name there instead of in the body.
            string oldUserParameter = message.UserParameter;

            var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);

            // UniqueId holds the message kind. Answer, Request and None are handled; any other
            // kind is only logged as a warning.
            switch (message.UniqueId)
            {
               case MessageTypes.Answer:
                  ProcessAnswer(message.ContentId, bodyContentObject, message.Content, computerInfo);
                  break;
               case MessageTypes.Request:
                  ProcessRequest(message.ContentId, bodyContentObject, computerInfo, oldUserParameter);
                  break;
               case MessageTypes.None:
                  ProcessIncomeNoneMessage(message.ContentId, bodyContentObject, computerInfo);
                  break;
               default:
                  Tools.LogWarning(SSLDaemonService.EAMUnsupportedMessageType,   message.UniqueId, computerInfo);
                  break;
            }
   
         });
      }

      /// <summary>
      /// Handles the client's replies to server requests. The ClientInfo answer is the connection
      /// step, and TokenInfo completes authentication for computers that were not yet authorized.
      /// </summary>
      private void ProcessAnswer(ContentTypes contentType, object bodyContentObject, string bodyXml, ComputerInfo computerInfo)
      {
         LogDebug(computerInfo, SSLDaemonService.EAMProcessReceivedAnswer, computerInfo.ToString(), contentType.ToString());

         switch (contentType)
         {
            case ContentTypes.ClientInfo:
               ConnectComputerByInfo(bodyContentObject as ClientInfo, computerInfo);
               // The follow-up steps run only if ConnectComputerByInfo actually connected the
               // computer. Unauthorized computers get them later, after a valid TokenInfo answer.
               if (Context.ComputersManagerService.IsComputerConnected(computerInfo.ComputerId))
               {
                  var clientInfo = bodyContentObject as ClientInfo;
                  UpdateClientUserUnfo(computerInfo, clientInfo);
                   var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
                   // A computer that connected directly no longer needs a pending token, so any
                   // stored token is invalidated.
                   Context.PackageProviderService.InvalidateToken(computer);
                  // The EAM info request and settings push are the same pair sent after a
                  // successful token check, so both connect paths finish the same way.
                  SendEamInfoRequest(computerInfo);
                  Context.ClientProviderService.SendSettingsToClient(computerInfo);
               }
               break;
            case ContentTypes.EAMInfo:
               SaveComputerEamInfo(bodyContentObject as ClientEAMInfo, computerInfo);
               break;
            case ContentTypes.Logs:
               Tools.LogDebug(string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: Logs", computerInfo));
               break;
            case ContentTypes.EAMPermissionsInfo:
               Tools.LogDebug(string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: EAMPermissionsInfo", computerInfo));
               break;
            case ContentTypes.TokenInfo:

               // A valid token leads to the post-connect requests. An invalid token, or a body
               // that is not TokenInfo, is logged and disconnects the computer.
               if (LoadTokenInfoFromMessage(bodyContentObject as TokenInfo, computerInfo))
               {
                  SendEamInfoRequest(computerInfo);
                  Context.ClientProviderService.SendSettingsToClient(computerInfo);
               }
               else
               {
                  Tools.LogError(SSLDaemonService.ConnectionErrorComputerProvideInvalidToken, computerInfo.ComputerName,
                                 Tools.SkinProvider.EAMName, computerInfo.DomainName);
                  Context.SSLDaemonProviderService.Disconnect(computerInfo);
               }

               break;

            case ContentTypes.CancelScan:
            case ContentTypes.ResultScan:

               // After a scan result or cancellation, a fresh EAM info request is sent so the
               // stored scan status is refreshed.
               Context.QuickCommandsProviderService.ProcessQuickCommandAnswer(computerInfo, contentType, bodyContentObject);
               
               SendEamInfoRequest(computerInfo);

               break;

            case ContentTypes.QuarantineInfo:
            case ContentTypes.RestoreQuarantined:
            case ContentTypes.RestoreAllQuarantined:
            case ContentTypes.DeleteQuarantined:
            case ContentTypes.DeleteAllQuarantined:         
               // All quarantine answers go to the quarantine provider with their content type,
               // which decides what to do with each one.
               Context.QuarantineProviderService.ProcessQuarantineAnswers(computerInfo, contentType, bodyContentObject);
               break;

            case ContentTypes.SettingsGlobal:
            case ContentTypes.SettingsApplication:
               // Settings answers also pass the raw XML body along with the deserialized object.
               Context.ClientProviderService.ProcessClientSettingsAnswer(computerInfo, contentType, bodyContentObject, bodyXml);
               break;
            default:
               Tools.LogDebug(string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: unknown", computerInfo));
               break;
         }
      }

      /// <summary>
      /// Handles requests the client sends on its own. Settings requests trigger a settings push.
      /// EAMPermissionsInfo requests resolve the user and then send permissions. Any other content
      /// type is ignored without logging.
      /// </summary>
      private void ProcessRequest(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo, string oldUserParameter)
      {
         LogDebug(computerInfo, SSLDaemonService.EAMIncomeRequest, computerInfo.ComputerName, contentType.ToString());

         switch (contentType)
         {
            case ContentTypes.Settings:
               Context.ClientProviderService.SendSettingsToClient(computerInfo);
               break;
            case ContentTypes.EAMPermissionsInfo:
               var eamPermissionsInfoRequest = bodyContentObject as EAMPermissionsInfoRequest;
               if (eamPermissionsInfoRequest != null)
               {
                  string userName = eamPermissionsInfoRequest.UserName;
                  
                  // do not change to length check!
                  if (!string.IsNullOrEmpty(userName))
                  {
                     // A qualified name keeps only the part after the first backslash:
                     // "CORP\alice" becomes "alice", and "a\b\c" becomes "b".
                     if (userName.Contains("\\"))
                     {
                        userName = userName.Split('\\')[1];
                     }
                     // The user is resolved with the name, domain, host, admin flag and domain
                     // flag from the request, and the session is bound to it.
                     var user = Context.UserInfoProviderService.GetOrAddUser(userName, eamPermissionsInfoRequest.DomainName, 
                        eamPermissionsInfoRequest.HostName, eamPermissionsInfoRequest.IsAdmin, eamPermissionsInfoRequest.IsDomain);
                     
                     computerInfo.UserId = user.UserId;
                  }
               }
               else // Old  client. Trying to get the info from the Entities and add if not exists
               {
                   // When the body is not an EAMPermissionsInfoRequest, the user name comes from
                   // the envelope's UserParameter. Domain and computer name come from the session,
                   // the domain flag from the computer record, and the admin flag is false.
                   var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
                  if (computer != null && !string.IsNullOrEmpty(oldUserParameter))
                  {
                     var user = Context.UserInfoProviderService.GetOrAddUser(oldUserParameter, computerInfo.DomainName, computerInfo.ComputerName,
                                                                        computer.IsDomain, false);       
                     computerInfo.UserId = user.UserId;
                  }                 
               }


               // Permissions are sent for every EAMPermissionsInfo request, even when no user
               // could be resolved and UserId is unchanged.
               Context.ClientProviderService.SendPermissionsToClient(computerInfo);
               break;
         }
      }

      /// <summary>
      /// Handles notifications the client pushes without a prior request; unknown content types are
      /// only logged.
      /// </summary>
      private void ProcessIncomeNoneMessage(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo)
      {
         switch (contentType)
         {
            case ContentTypes.ComputerStatusChanged:
                 // The status is saved for the session's computer. A body that is not StatusInfo
                 // is passed along as null.
                 Context.ComputerInfoProviderService.SaveEamStatusInfo(
                     Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId),
                     bodyContentObject as StatusInfo);
               break;
            case ContentTypes.EAMInfo:
               // An unsolicited EAM report is stored exactly like an answer to SendEamInfoRequest.
               SaveComputerEamInfo(bodyContentObject as ClientEAMInfo, computerInfo);
               break;
            case ContentTypes.Logs:
               SaveLogInfo(computerInfo, bodyContentObject as LogInfo);
               break;
            case ContentTypes.ClientInfo:
               // maybe we get it to early, but at the same time we need to update it
               if (Context.ComputersManagerService.IsComputerConnected(computerInfo.ComputerId))
               {
                  UpdateClientUserUnfo(computerInfo, bodyContentObject as ClientInfo);
               }
               break;

            case ContentTypes.ResultScan:
               // Unlike the answer path, a pushed scan result is forwarded without a follow-up EAM
               // info request.
               Context.QuickCommandsProviderService.ProcessQuickCommandAnswer(computerInfo, contentType, bodyContentObject);
               break;

            default:
               Tools.LogDebug(string.Format("'{0}': ProcessIncomeNoneMessage UNEXPECTED MESSAGE RECEIVED: unknown", computerInfo));
               break;
         }
      }

      /// <summary>
      ///   Saving protection log from the ClientInfoMessage
      /// </summary>
      private void SaveLogInfo(ComputerInfo computerInfo, LogInfo logInfo)
      {
         // Turns one client log entry into a forensics record and typed event records, inside
         // SilentExecute. The Computer row is found by matching HostName to the session's
         // ComputerName; if there is no match, the entry is dropped.
         Tools.SilentExecute(() =>
         {
            Computer computerTemp =
               Context.DalManagerService.DalService.SystemDbExecutor.Execute(
               executor => executor.GetItem<Computer>(c => c.HostName == computerInfo.ComputerName));
            if (computerTemp == null)
            {
               return;
            }

            var logBuilder = new ForensicsLogBuilder();

            // Values the builder rejects with ArgumentException or InvalidOperationException are
            // skipped silently, and other exceptions are logged. In every case processing
            // continues with whatever the builder has collected so far.
            try
            {
               logBuilder
                  .AddLogType(logInfo.LogType)
                  .AddDate(logInfo.Time)
                  .AddComponent(logInfo.ForensicsComponent)
                  .AddAction(logInfo.ForensicsAction)
                  .AddDetails(logInfo.Message);

               if (logInfo.ForensicsAction.HasValue)
               {
                  // A processed scan request whose message has empty quoted values is discarded
                  // entirely: the return leaves the lambda before anything is logged or saved.
                  if (logInfo.ForensicsAction.Value == ForensicsActions.ScanRequestProcessed &&
                      logInfo.Message == "\"\" for host \"\"")
                  {
                     return;
                  }
               }
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
               Tools.LogException(ex);
            }

            long? scanId = default(long?);
            // Source carries a scan id as text, for example "42" becomes 42. long.Parse throws
            // FormatException on non-numeric text.
            if (logInfo.Source.HaveValue())
            {
               scanId = long.Parse(logInfo.Source);
            }

            // A positive scan id marks the entry as part of a running scan. It goes to the
            // session's scan callback when one is set, and otherwise is written as a plain log
            // line. The typed handlers below are skipped in this case. A zero, negative or absent
            // id takes the typed branch.
            if (scanId != null && scanId > 0)
            {
               if (computerInfo.OnScanMessageRecieved != null)
               {
                  computerInfo.OnScanMessageRecieved.Invoke(logInfo, scanId.Value);
               }
               else
               {
                  Context.JobDispatcherService.Tools.LogInfo(computerTemp,logInfo.Details,
                     SSLDaemonService.LogMessage,
                     computerTemp.HostName, logInfo.Time.ToStringInInstalledUICultureFormat(), logInfo.Message); 
               }
            }
            else
            {
               // Each typed handler saves its event and returns the saved entity, which is
               // attached to the builder. If the attached info is missing or of the wrong type,
               // nothing is added.
               switch (logInfo.LogType)
               {
                  case LoggerSource.Infection:
                     var infectionInfo = logInfo.AttachedInfo as InfectionInfo;
                     if (infectionInfo != null)
                     {
                        logBuilder.AddInfection(ProcessInfection(infectionInfo, computerTemp, logInfo.UserName));
                     }
                     break;
                  case LoggerSource.Update:
                     var updateInfo = logInfo.AttachedInfo as UpdateInfo;
                     bool isSuccess;
                     // bool.TryParse accepts "True" or "false" in any letter case. Any other text
                     // means no update record is written.
                     if (updateInfo != null && bool.TryParse(updateInfo.Success, out isSuccess))
                     {
                        // The time is the server's local clock, not the log's own time. A non-null
                        // success value is always passed, so the handler records a finished
                        // update.
                        logBuilder.AddEAMUpdate(InnerEamUpdateHandler(isSuccess, DateTime.Now, computerTemp));

                     }
                     break;
                  case LoggerSource.Blocked:
                     var blockedHostInfo = logInfo.AttachedInfo as BlockedHostInfo;
                     if (blockedHostInfo != null)
                     {
                        logBuilder.AddBlockedHost(InnerBlockedHostInfoHandler(blockedHostInfo, computerTemp, logInfo.UserName));
                     }
                     break;
                  case LoggerSource.BehaviorBlocker:
                     var behaviorBlockerInfo = logInfo.AttachedInfo as BehaviorBlockerInfo;
                     if (behaviorBlockerInfo != null)
                     {
                        logBuilder.AddBehaviorBlocker(InnerBehaviorBlockerHandler(behaviorBlockerInfo, computerTemp, logInfo.UserName));
                     }
                     break;
                  default:
                     Context.JobDispatcherService.Tools.LogInfo(computerTemp,logInfo.Details,
                     SSLDaemonService.LogMessage,
                     computerTemp.HostName, logInfo.Time.ToStringInInstalledUICultureFormat(), logInfo.Message);        
                     break;      
               }
            }
            // The builder decides whether the collected fields are worth storing.
            if (logBuilder.ShouldBeSaved)
            {
               Context.ComputerInfoProviderService.AddForensicsLog(logBuilder.Build(), computerTemp);
            }
         });
      }
       
      /// <summary>
      /// Builds and saves an Infection, writes a localized log line and sends immediate
      /// notifications. Exceptions are logged against the computer, and the method returns null if
      /// the failure happened before the save, or the saved entity if it happened after. The caller
      /// attaches the result either way.
      /// </summary>
      private Infection ProcessInfection(InfectionInfo infectionInfo, Computer computer, string userName)
      {
         Infection infection = null;
         try
         {
            string name = infectionInfo.Name;
            var absolutePath = infectionInfo.ObjectName.NormalizeInfectionPath();
           
            var userNameToLog = String.Empty;
            //Users & Groups Manager: if userName is spicified take it, otherwise from eamInfo
            if (!String.IsNullOrEmpty(userName))
            {
               userNameToLog = userName;
            }
            else
            {
                var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computer);
               if (eamInfo!=null)
               {
                  userNameToLog = eamInfo.LastUser ?? String.Empty;
               }
            }
            
            var newInfection = new Infection
                           {
                              Data=absolutePath,
                              Name = name,
                              Risk = infectionInfo.Risk,
                              Type = infectionInfo.Type,
                              IsQuarantined = infectionInfo.IsQuarantined,
                              IsDeleted = infectionInfo.IsDeleted,
                              ActionTime = infectionInfo.FoundTime,
                              User = userNameToLog,
                              UID = infectionInfo.UID
                           };
            infection = Context.ComputerInfoProviderService.SaveInfection(newInfection, computer);
            
            // The action word is localized from the deleted and quarantined flags and lowercased
            // to fit inside the log sentence.
            Context.JobDispatcherService.Tools.LogInfection(computer, SSLDaemonService.InfectionFound, _reportLocalizer.GetLocalizedString(infection.IsDeleted, infection.IsQuarantined).ToLower(), infection.Name ?? string.Empty, _reportLocalizer.GetLocalizedInfectionType(infection.Type), infection.Data ?? string.Empty, infection.User ?? string.Empty);
            Context.NotificationProviderService.SendImmediateInfectionNotifications(infection, computer);
         }
         catch (Exception ex)
         {
            Tools.LogException(computer, ex, ScanTask.InfectionHandlerError, computer);
         }
         return infection;
      }

      /// <summary>
      /// A null success value means the update has started: Started gets the time and ActionTime
      /// gets MinValue. A non-null value means it finished. For example, success=false at time T
      /// gives ActionTime T, Started MinValue and Success false. Exceptions are logged, and null is
      /// returned if the failure happened before the object was built.
      /// </summary>
      private EamUpdateInfo InnerEamUpdateHandler(bool? success, DateTime time, Computer computer)
      {         
         EamUpdateInfo eamUpdateInfo = null;
         try
         {
            eamUpdateInfo = new EamUpdateInfo
                               {
                                  ActionTime = success.HasValue ? time : DateTime.MinValue,
                                  Started = success.HasValue ? DateTime.MinValue : time,
                                  Success = success
                               };

            Context.ComputerInfoProviderService.SaveEamUpdateInfo(eamUpdateInfo, computer);            
         }
         catch (Exception ex)
         {
            Tools.LogException(computer, ex, ScanTask.InfectionHandlerError, computer);
         }
         return eamUpdateInfo;
      }

      /// <summary>
      /// Saves a blocked network host event. Type and Event arrive as hex strings and are converted
      /// by the HexTo extensions. Name holds the host name and Data holds the normalized object
      /// name. The user is resolved the same way as for infections, and errors are logged with the
      /// result returned as-is.
      /// </summary>
      private BlockedHost InnerBlockedHostInfoHandler(BlockedHostInfo blockedHostInfo, Computer computer, string userName)
      {
         BlockedHost blockedHost = null;
         try
         {
            var absolutePath = blockedHostInfo.ObjectName.NormalizeInfectionPath();

            var userNameToLog = String.Empty;
            //Users & Groups Manager: if userName is spicified take it, otherwise from eamInfo
            if (!String.IsNullOrEmpty(userName))
            {
               userNameToLog = userName;
            }
            else
            {
               var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computer);
               if (eamInfo != null)
               {
                  userNameToLog = eamInfo.LastUser ?? String.Empty;
               }
            }

            var newBlockedHost = new BlockedHost
                        {
                           //HOSTNAME -> NAME, IP -> DATA
                           Data = absolutePath,                           
                           Name = blockedHostInfo.HostName,
                           Type = (int)blockedHostInfo.Type.HexToBlockedHostType(),
                           ActionTime = blockedHostInfo.FoundTime,
                           MalwareEvent = blockedHostInfo.Event.HexToMalwareEvent(),
                           User = userNameToLog
                        };                       

            blockedHost = Context.ComputerInfoProviderService.SaveBlockedHost(newBlockedHost, computer);
            Context.JobDispatcherService.Tools.LogInfection(computer, SSLDaemonService.BlockedHostFound, _reportLocalizer.GetLocalizedMalwareEvent(blockedHost.Event).ToLower(), blockedHost.Name ?? string.Empty, _reportLocalizer.GetLocalizedBlockedHostType(blockedHost.Type), blockedHost.Data ?? string.Empty, blockedHost.User ?? string.Empty);
            Context.NotificationProviderService.SendImmediateInfectionNotifications(blockedHost, computer);            
         }
         catch (Exception ex)
         {
            Tools.LogException(computer, ex, ScanTask.InfectionHandlerError, computer);
         }

         return blockedHost;
      }

      /// <summary>
      /// Saves a behavior-blocker event. The normalized object name goes to Data, Type is copied
      /// unchanged and Event is converted from hex. Unlike the other two handlers, the log line has
      /// no name argument.
      /// </summary>
      private BehaviorBlocker InnerBehaviorBlockerHandler(BehaviorBlockerInfo behaviorBlockerInfo, Computer computer, string userName)
      {
         BehaviorBlocker behaviorBlocker = null;
         try
         {
            var absolutePath = behaviorBlockerInfo.ObjectName.NormalizeInfectionPath();

            var userNameToLog = String.Empty;
            //Users & Groups Manager: if userName is spicified take it, otherwise from eamInfo
            if (!String.IsNullOrEmpty(userName))
            {
               userNameToLog = userName;
            }
            else
            {
               var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computer);
               if (eamInfo != null)
               {
                  userNameToLog = eamInfo.LastUser ?? String.Empty;
               }
            }

            var newBehaviorBlocker = new BehaviorBlocker
                         {
                            //FILENAME -> DATA
                            Data = absolutePath,                       
                            Type = behaviorBlockerInfo.Type,
                            ActionTime = behaviorBlockerInfo.FoundTime,
                            MalwareEvent = behaviorBlockerInfo.Event.HexToMalwareEvent(),
                            User = userNameToLog
                         };

            // Logging and notification use the saved entity returned here, not the object built
            // above.
            behaviorBlocker = Context.ComputerInfoProviderService.SaveBehaviorBlocker(newBehaviorBlocker, computer);
            Context.JobDispatcherService.Tools.LogInfection(computer, SSLDaemonService.BehaviorBlockerFound, _reportLocalizer.GetLocalizedMalwareEvent(behaviorBlocker.Event).ToLower(), _reportLocalizer.GetLocalizedBehaviorBlockerType(behaviorBlocker.Type), behaviorBlocker.Data ?? string.Empty, behaviorBlocker.User ?? string.Empty);
            Context.NotificationProviderService.SendImmediateInfectionNotifications(behaviorBlocker, computer);
            
         }
         catch (Exception ex)
         {
            Tools.LogException(computer, ex, ScanTask.InfectionHandlerError, computer);
         }

         return behaviorBlocker;
      }
   #endregion


   
   }
}
