/*
 * Sends serialized messages to a remote computer through the SSL daemon provider service. There
 * are two ways to send: fire-and-forget, or a blocking request that waits for a reply. The
 * blocking path stores the target, clears the error and resets the event, then sends and waits up
 * to one minute. A derived class hands the reply to ProcessAnswer, which stores it, records an
 * error if it has the wrong type, and sets the event so the waiter wakes. Target, error and result
 * are single instance fields, so overlapping requests on one instance would share them.
 */
using System;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Localization;
using BranoMex.Messages;

namespace BranoMex.Server
{
    public abstract class BaseServiceManager : PublicService
    {
        #region Properties

        /// <summary>
        /// Starts unset; it is reset before each blocking send and set by ProcessAnswer, so WaitOne
        /// succeeds only once an answer has arrived after that reset.
        /// </summary>
        private ManualResetEvent ResultReadyEvent { get; }

        /// <summary>
        /// Upper bound on how long SendMessageAndGetResult blocks before reporting that there was
        /// no response.
        /// </summary>
        private readonly TimeSpan _defaultWaitOperation = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Target of the current blocking request, kept so the timeout and unexpected-answer
        /// messages can name the computer.
        /// </summary>
        private ComputerInfo _computerInfo;
        private string ErrorMessage { get; set; }

        private object ResultObject { get; set; }

        #endregion

        #region Constructors

        protected BaseServiceManager(ServerTools tools)
            : base(tools)
        {
            ResultReadyEvent = new ManualResetEvent(false);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Fire-and-forget send; the extra parameter goes to the serializer. A null computerInfo
        /// surfaces as an InvalidOperationException wrapping the ArgumentNullException, as in the
        /// waiting variant.
        /// </summary>
        protected void SendMessageWithoutResult(ComputerInfo computerInfo, LocalString lsSendingRequest, MessageTypes messageType, ContentTypes contentType, object messageBody = null, string parameter = null, params object[] args)
        {
            try
            {
                if (computerInfo == null)
                {
                    throw new ArgumentNullException(nameof(computerInfo));
                }

                string command = CommunicationMessageHelper.GetSerializedMessage(messageType, contentType, messageBody, parameter);
                Tools.LogDebug(command, lsSendingRequest, args);
                Context.SSLDaemonProviderService.SendMessage(computerInfo, command);
            }
            catch (ArgumentNullException e)
            {
                throw new InvalidOperationException(Tools.GetString(Localization.BaseManager.NoComputerInfo), e);
            }
        }

        protected void SendMessageWithoutResult(ComputerInfo computerInfo, LocalString lsSendingRequest, MessageTypes messageType, ContentTypes contentType, object messageBody = null, params object[] args)
        {
            SendMessageWithoutResult(computerInfo, lsSendingRequest, messageType, contentType, messageBody, null, args);
        }

        protected T SendMessageAndGetResult<T>(ComputerInfo computerInfo, LocalString lsSendingRequest, MessageTypes messageType, ContentTypes contentType, object messageBody = null, params object[] args)
            where T : class
        {
            try
            {
                if (computerInfo == null)
                {
                    throw new ArgumentNullException(nameof(computerInfo));
                }

                // Stored before sending because ProcessAnswer, running when the reply arrives,
                // uses it in its error text.
                _computerInfo = computerInfo;

                // Clearing the old error and resetting the event before sending keeps a previous
                // request's answer or failure from being taken as this one's.
                ErrorMessage = string.Empty;
                ResultReadyEvent.Reset();

                string command = CommunicationMessageHelper.GetSerializedMessage(messageType, contentType, messageBody);
                Tools.LogDebug(command, lsSendingRequest, args);
                Context.SSLDaemonProviderService.SendMessage(computerInfo, command);

                // A false return means no answer came within one minute.
                if (!ResultReadyEvent.WaitOne(_defaultWaitOperation))
                {
                    throw new InvalidOperationException(Tools.GetString(Localization.BaseManager.NoResponse, _computerInfo));
                }

                // A non-empty error here was set by ProcessAnswer when the reply did not have its
                // expected type.
                if(!string.IsNullOrEmpty(ErrorMessage))
                {
                    throw new InvalidOperationException(ErrorMessage);
                }

                // Checks the stored result against the caller's T, which can differ from the type
                // ProcessAnswer was called with.
                var result = ResultObject as T;
                if (result == null)
                {
                    throw new InvalidOperationException(Tools.GetString(Localization.BaseManager.InvalidResponse, computerInfo));
                }

                return result;
            }
            catch (ArgumentNullException e)
            {
                // An ArgumentNullException from anywhere inside the try, including the null check
                // above, is rethrown as InvalidOperationException.
                throw new InvalidOperationException(Tools.GetString(Localization.BaseManager.NoComputerInfo), e);
            }
        }

        /// <summary>
        /// Called with a reply body; a body that is not a T leaves ResultObject null and sets
        /// ErrorMessage. The event is set either way on this path, so the waiter wakes at once
        /// instead of timing out. Exceptions are logged, not thrown.
        /// </summary>
        protected void ProcessAnswer<T>(object bodyContentObject)
            where T : class
        {
            try
            {
                ResultObject = bodyContentObject as T;
                if (ResultObject == null)
                {
                    ErrorMessage = Tools.GetString(Localization.BaseManager.UnexpectedResponse, _computerInfo);
                }
                ResultReadyEvent.Set();
            }
            catch (Exception e)
            {
                Tools.LogException(e);
            }
        }
        #endregion
    }
}
