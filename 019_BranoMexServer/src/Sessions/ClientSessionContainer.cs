/*
 * Stores the server's client sessions in a dictionary keyed by client id and hands the calling
 * client its own session with a sliding expiry. Clear and AddSession take the write lock, and the
 * lookup in GetSession takes the read lock, all on one ReaderWriterLockSlim. GetSession identifies
 * the caller through Extensions.GetCallerId, rejects a missing or expired session with a
 * FaultException<UnauthorizedAccessError>, and otherwise stamps a fresh access time on it.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;

using BranoMex.Common;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using BranoMex.Server.Localization;

#endregion

namespace BranoMex.Server.Sessions
{
    internal sealed class ClientSessionContainer
    {
        #region Fields

        /// <summary>
        /// One entry per client id; entries are removed only by Clear.
        /// </summary>
        private readonly Dictionary<Guid, ClientSession> _clientSessions;
        private readonly ReaderWriterLockSlim _locker;

        #endregion

        #region ClassInitialization

        public ClientSessionContainer()
        {
            _locker = new ReaderWriterLockSlim();
            _clientSessions = new Dictionary<Guid, ClientSession>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Zero (the default) or a negative value disables expiry, because GetSession checks
        /// TotalMinutes &gt; 0 before comparing times.
        /// </summary>
        public TimeSpan SessionLifeTime { get; set; }

        #endregion

        #region Public members

        public void Clear()
        {
            _locker.EnterWriteLock();

            try
            {
                _clientSessions.Clear();
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        public void AddSession(Session session)
        {
            _locker.EnterWriteLock();

            try
            {
                // Dictionary.Add throws ArgumentException when the client id is already present,
                // so a second session for the same client fails instead of replacing the first;
                // the finally block still releases the write lock.
                _clientSessions.Add(session.ClientId, new ClientSession {Session = session, LastAccessTime = DateTime.Now});
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        public bool IsAnySession()
        {
            // True when at least one session is stored, expired ones included, because expiry is
            // checked only in GetSession.
            return _clientSessions.Any();
        }

        public ClientSession GetSession()
        {
            // The session is chosen by the id GetCallerId returns, not by a parameter, so a caller
            // can only reach its own entry.
            var sessionId = Extensions.GetCallerId();

            ClientSession clientSession;

            _locker.EnterReadLock();

            try
            {
                _clientSessions.TryGetValue(sessionId, out clientSession);
            }
            finally
            {
                _locker.ExitReadLock();
            }

            // An unknown caller gets the same fault as an expired one, so the two cases look alike
            // to the client.
            if (clientSession == null)
                throw new FaultException<UnauthorizedAccessError>(new UnauthorizedAccessError());

            // Example: with a 20-minute lifetime and a last access 25 minutes ago, 25 > 20 and the
            // call fails; the entry stays stored with its old time, so every later call from that
            // client fails too until Clear.
            if (SessionLifeTime.TotalMinutes > 0 && DateTime.Now - clientSession.LastAccessTime > SessionLifeTime)
                throw new FaultException<UnauthorizedAccessError>(new UnauthorizedAccessError());

            // Refreshing the time on each successful call makes the lifetime an idle timeout
            // counted from the last access, not from AddSession.
            clientSession.LastAccessTime = DateTime.Now;

            return clientSession;
        }

        #endregion
    }
}
