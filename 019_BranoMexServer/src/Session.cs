/*
 * Holds one client session: a random client id, the culture given at creation and the user manager
 * that supplies the user id. Equality and hashing rest on the client id alone, so two Session
 * objects are equal only when they are the same instance or share that id.
 */
using System;
using System.Globalization;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;

namespace BranoMex.Server
{
    internal sealed class Session
    {
        private readonly EnterpriseUserManager _enterpriseUserManager;
        private volatile CultureInfo _culture;
        private readonly Guid _clientId;

        public Session(IApplicationTools tools, CultureInfo cultureInfo, EnterpriseUserManager userManager)
        {
            Contract.NotNull(new { tools });

            // The id is generated here, never taken from the caller, so each new Session gets a
            // distinct id even for the same user and culture.
            _clientId = Guid.NewGuid();
            _culture = cultureInfo;

            _enterpriseUserManager = userManager;
        }

        public override int GetHashCode()
        {
            return _clientId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Session);
        }

        private bool Equals(Session session)
        {
            if (ReferenceEquals(this, session))
            {
                return true;
            }

            if (session == null)
            {
                return false;
            }

            return session._clientId.Equals(_clientId);
        }

        public EnterpriseUserManager EnterpriseUserManager
        {
            get { return _enterpriseUserManager; }
        }

        public Guid ClientId
        {
            get
            {
                return _clientId;
            }
        }

        public CultureInfo Culture
        {
            get
            {
                return _culture;
            }
        }

        public long UserId
        {
            get
            {
                // Needs a non-null user manager with an EnterpriseUser set; the constructor checks
                // only tools.
                return _enterpriseUserManager.EnterpriseUser.EnterpriseUserId;
            }
        }
    }
}
