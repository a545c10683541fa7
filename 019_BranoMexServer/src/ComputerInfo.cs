using System;
using BranoMex.Messages.Structures;

namespace BranoMex.Server
{
    public class ComputerInfo
    {
        #region fields

        /// <summary>
        /// Incoming text builds up here across calls until GetRecievedData takes it.
        /// </summary>
        private string _dataIn;

        public Func<LogInfo, long, long> OnScanMessageRecieved;

        #endregion

        #region Properties

        /// <summary>
        /// Computer's Id
        /// </summary>
        public long ComputerId { get; set; }

        /// <summary>
        /// Indicates if computer is authorized.
        /// </summary>
        public bool IsAuthorized { get; set; }

        /// <summary>
        /// The number attempts for sign in enter key.
        /// </summary>
        public int NumberAttepmts { get; set; }

        /// <summary>
        /// Computer's IP
        /// </summary>
        public string ComputerIp { get; }

        /// <summary>
        /// Connection Id
        /// </summary>
        public string ConnectionId { get; }

        /// <summary>
        /// Computer's name
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// Operation System
        /// </summary>
        public string OperationSystem { get; set; }

        /// <summary>
        /// User's Id.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// Domain Name if user or computer is domain.
        /// </summary>
        public string DomainName { get; set; }

        /// <summary>
        /// Time for issue date
        /// </summary>
        public DateTime RecieveTime { get; set; }

        #endregion

        #region Constructors

        public ComputerInfo(string computerIp, string connectionId)
        {
            // -1 marks a computer whose Id has not been assigned yet.
            ComputerId = -1;
            ComputerIp = computerIp;
            ConnectionId = connectionId;
            RecieveTime = DateTime.Now;
        }

        #endregion

        #region Methods

        public void SetRecievedData(string data)
        {
            // Empty text also replaces the buffer rather than being appended, so a null buffer
            // never gets concatenated.
            if (string.IsNullOrEmpty(_dataIn))
            {
                _dataIn = data;
                return;
            }
            _dataIn += data;
        }

        /// <summary>
        /// Returns everything buffered so far and empties the buffer, so each piece of data is
        /// handed out only once. The result is null if nothing arrived.
        /// </summary>
        public string GetRecievedData()
        {
            var data = _dataIn;
            _dataIn = null;

            // RecieveTime is refreshed each time the buffer is read, and at construction.
            RecieveTime = DateTime.Now;
            return data;
        }

        public override string ToString()
        {
            // Falls back to the IP address until a computer name is known.
            return string.IsNullOrEmpty(ComputerName) ? ComputerIp : ComputerName;
        }

        #endregion
    }
}
