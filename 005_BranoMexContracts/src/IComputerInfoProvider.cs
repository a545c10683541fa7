/*
 * Declares the WCF service contract for reading and writing computers, computer groups and their
 * settings, EAM information, host jobs and security events such as infections, blocked hosts and
 * behavior blockers. IEnterpriseService inherits it, so its operations are exposed on that
 * endpoint. Entities cross the wire as serialized copies, so changes the server makes to an
 * argument never reach the caller's object, and only return values carry data back. An operation
 * marked with FaultContract can send that fault type as a typed FaultException; the other
 * operations can fail only with an untyped fault.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Contracts.Quarantine;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;

namespace BranoMex.Contracts
{
    [ServiceContract]
    public interface IComputerInfoProvider
    {
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        EAMInfo GetEAMInfo(Computer computer);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void UpdateComputer(Computer computer);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void UpdateComputerGroup(ComputerGroup computerGroup);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void MoveComputerGroup(ComputerGroup computerGroup, ComputerGroup newParent);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void AddEAMInfo(List<EAMInfo> eamInfoList);

        /// <summary>
        /// The null default is filled in by C# at call sites compiled against this interface, not
        /// by WCF, so clients built from service metadata have to pass the value themselves.
        /// </summary>
        [OperationContract]
        List<ComputerGroup> GetComputerGroups(Computer computer = null);

        [OperationContract]
        ComputerGroup GetComputerGroup(Computer computer);

        [OperationContract]
        ComputerGroup GetComputerGroupById(long groupId);

        [OperationContract]
        ComputerGroupSettings GetComputerGroupSettings(ComputerGroup computerGroup);

        /// <summary>
        /// The computer is given as a plain string rather than a Computer entity, and isDomain and
        /// computerGroup default to null at C# call sites. Failures declared as
        /// UniqueConstraintError arrive as a typed fault the caller can catch.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(UniqueConstraintError))]
        void AddNewComputer(string computer, bool? isDomain = null, ComputerGroup computerGroup = null);

        [OperationContract]
        [FaultContract(typeof(UniqueConstraintError))]
        void AddComputers(List<Computer> computers);

        [OperationContract]
        [FaultContract(typeof(UniqueConstraintError))]
        void AddComputerGroup(ComputerGroup computerGroup);

        /// <summary>
        /// Returns a ComputerGroup; the parentComputerGroup the caller passed is a serialized copy
        /// and stays unchanged on the caller's side.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(UniqueConstraintError))]
        ComputerGroup CloneComputerGroup(ComputerGroup parentComputerGroup);

        [OperationContract]
        [FaultContract(typeof(UniqueConstraintError))]
        void RenameComputerGroup(ComputerGroup computerGroup, string newName);

        [OperationContract]
        void DeleteComputers(List<Computer> computers);

        [OperationContract]
        void DeleteComputerGroups(List<ComputerGroup> computerGroups);

        [OperationContract]
        void DeleteComputerGroupsByNames(List<string> computerGroupNames);

        [OperationContract]
        void DeleteComputerGroupTree(ComputerGroup computerGroupRoot);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void UpdateComputerGroupSettings(ComputerGroup computerGroup, ComputerGroupSettings settings);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void UpdateComputerGroupSettingsImmediatelly(ComputerGroup computerGroup);

        [OperationContract]
        ComputerGroup GetDefaultComputerGroup();

        [OperationContract]
        string GetComputerGroupFilledDataEntrySerialized(ComputerGroup computerGroup);

        [OperationContract]
        List<Computer> GetComputers(ComputerGroup computerGroup = null);

        [OperationContract]
        List<ReportComputer> GetReportComputersById(long[] computerIds);

        [OperationContract]
        ReportComputer GetReportComputerById(long computerId);

        [OperationContract]
        Computer GetComputer(string domainOrWorkgroup, string computerName);

        [OperationContract]
        Computer GetComputerById(long computerId);

        [OperationContract]
        List<HostJob> GetActiveHostJobsByComputerId(long computerId);

        [OperationContract]
        OperationStep GetHostJobOperationStep(HostJob hostJob);

        /// <summary>
        /// Each save operation returns an entity of the type it was given, so a caller sees
        /// anything the server set on it only through the returned object.
        /// </summary>
        [OperationContract]
        Infection SaveInfection(Infection infection, Computer computer);

        [OperationContract]
        BlockedHost SaveBlockedHost(BlockedHost blockedHost, Computer computer);

        [OperationContract]
        BehaviorBlocker SaveBehaviorBlocker(BehaviorBlocker behaviorBlocker, Computer computer);

        [OperationContract]
        AntimalwareInfo.AntimalwareProperties GetAntimalwareProperties(long computerId);

        [OperationContract]
        List<AntimalwareInfo.AntimalwareProperties> GetAntimalwarePropertiesAllComputers();

        [OperationContract]
        List<AntimalwareInfo.AntimalwareProperties> GetFastAntimalwareProperties();

        [OperationContract]
        void InvalidateCache(Computer computer);

        [OperationContract]
        List<ForensicsLog> GetForensicsLogs(Computer[] computers);
    }
}
