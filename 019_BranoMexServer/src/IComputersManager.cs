/*
 * Declares the contract for a registry of connected computers. Computers can be looked up by
 * computer id, by connection id, or by domain-or-workgroup plus name, added, removed or cleared,
 * and given scan handlers.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Errors;
using BranoMex.Messages.Structures;
using BranoMex.Server.Aspect;

namespace BranoMex.Server
{
    /// <summary>
    /// The attribute tags this interface with the ComputersManager service identifier.
    /// </summary>
    [ServiceId(ServiceId.ComputersManager)]
    public interface IComputersManager
    {
        IList<long> GetConnectedComputersIDsList();
        ComputerInfo GetComputerInfoByConnectionId(string connectionId);
        /// <summary>
        /// The handler receives a LogInfo and a long and returns a long; the interface does not
        /// define what either long means.
        /// </summary>
        void AddScanHandler(long computerId, Func<LogInfo, long, long> scanHandler);
        bool IsComputerConnected(long computerId);
        bool IsComputerConnected(string domainOrWorkgroup, string computerName);
        void Clear();
        void Remove(ComputerInfo computerInfo);
        void Add(ComputerInfo computerInfo);
        ComputerInfo GetComputerInfoByComputerId(long computerId);
        ComputerInfo[] Clients { get; }
    }
}
