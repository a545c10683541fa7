using System.Runtime.Serialization;

namespace BranoMex.Entities.Communication
{
    /// <summary>
    /// Holds server status and flags for client to know about such conditions.
    /// </summary>
    [DataContract]
    public sealed class ServerState
    {
        #region ------------------------------------------------------------------------ Properties ---

        /// <summary>
        /// Gets flag state flag
        /// </summary>
        public ServerStateFlag Flag
        {
            // The value is fixed by the constructor, because there is no setter.
            get
            {
                return _flag;
            }
        }
        
        /// <summary>
        /// Gets error state, usefull for notifing user about reason why server has invalid state
        /// </summary>
        public ServerStateErrorCode ErrorCode
        {
            // The value is fixed by the constructor, because there is no setter.
            get
            {
                return _errorCode;
            }
        }

        #endregion

        #region -------------------------------------------------------------------------- C-tor(s) ---

        /// <summary>
        /// Creates new state with specified state condition and flags
        /// </summary>
        /// <param name="flag">State flag</param>
        /// <param name="errorCode">State error</param>
        public ServerState(ServerStateFlag flag, ServerStateErrorCode errorCode)
        {
            // Only the private fields are DataMembers. DataContract deserialization writes to them
            // directly and does not call this constructor.
            _flag = flag;
            _errorCode = errorCode;
        }

        #endregion

        #region -------------------------------------------------------------------------- Data area(s) ---
        
        /// <summary>
        /// Error code
        /// </summary>
        [DataMember]
        private readonly ServerStateErrorCode _errorCode;
        /// <summary>
        /// State code
        /// </summary>
        [DataMember]
        private readonly ServerStateFlag _flag;

        #endregion
    }
}
