using System.Runtime.Serialization;

namespace BranoMex.Entities
{
    /// <summary>
    /// Numeric values are part of the data contract, so they must not be renumbered.
    /// </summary>
    [DataContract]
    public enum DbName
    {
        [EnumMember]
        Config = 0,
        [EnumMember]
        Logs = 1,
        [EnumMember]
        System = 2,
        [EnumMember]
        Undefined = -1
    }

    /// <summary>
    /// Collection names grouped by database. These strings are the stored names, so renaming one
    /// orphans the data already stored under it.
    /// </summary>
    public static class DbScheme
    {
        public static class Logs
        {
            /// <summary>
            /// Properties:
            /// Name   = "name"
            /// Value  = "value"  
            /// </summary>
            public const string Messages = "Messages";
            /// <summary>
            /// Stores information about database version installed.
            /// </summary>
            public const string DbVersion = "DbVersion";

            /// <summary>
            /// Database: Logs
            /// 
            /// Collection that keeps the information record for forensics data logging.
            /// </summary>
            public const string ForensicsLog = "ForensicsLog";
        }
        /// <summary>
        /// DbVersion appears in every database, since each database records its own version.
        /// </summary>
        public static class Config
        {
            /// <summary>
            /// The settings list.
            /// </summary>
            public const string ConfigEntries = "ConfigEntries";
            /// <summary>
            /// The Web user settings list.
            /// </summary>
            public const string EnterpriseUserConfigs = "EnterpriseUserConfigs";
            /// <summary>
            /// Collection name for the application configuration.
            /// </summary>
            public const string ApplicationConfig = "ApplicationConfig";

            /// <summary>
            /// Stores information about database version installed.
            /// </summary>
            public const string DbVersion = "DbVersion";
            /// <summary>
            /// The Web user list.
            /// </summary>
            public const string EnterpriseUsers = "EnterpriseUsers";
        }

        public static class System
        {
            /// <summary>
            /// Stores information about database version installed.
            /// </summary>
            public const string DbVersion = "DbVersion";

            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the tasks entry.
            /// </summary>
            public const string Tasks = "Tasks";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the task operations entry.
            /// </summary>
            public const string Operations = "Operations";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the task operation's arguments entry.
            /// </summary>
            public const string OperationArguments = "OperationArguments";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the task operation's arguments values entry.
            /// </summary>
            public const string OperationArgumentValues = "OperationArgumentValues";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the Master gos entries definition. 
            /// </summary>
            public const string DbEntities = "DbEntities";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the client types.
            /// </summary>
            public const string ClientTypes = "ClientTypes";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the task's scheduling definition.
            /// </summary>
            public const string JobSchedules = "JobSchedules";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the task's running instance.
            /// </summary>
            public const string Jobs = "Jobs";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the computer in the domain or network detected.
            /// </summary>
            public const string Computers = "Computers";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the computer groups.
            /// </summary>
            public const string ComputerGroups = "ComputerGroups";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the computer in the group linkage.
            /// </summary>
            public const string ComputerInGroups = "ComputerInGroups";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the task's computer.
            /// </summary>
            public const string TaskComputers = "TaskComputers";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the task's computergroups.
            /// </summary>
            public const string TaskComputerGroups = "TaskComputerGroups";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the users detected.
            /// </summary>
            public const string Users = "Users";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the user groups.
            /// </summary>
            public const string UserGroups = "UserGroups";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the user in the group linkage.
            /// </summary>
            public const string UserInGroups = "UserInGroups";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the rule types.
            /// </summary>
            public const string RuleTypes = "RuleTypes";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the rules defined.
            /// </summary>
            public const string Rules = "Rules";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the user policies linkage.
            /// </summary>
            public const string UserPolicies = "UserPolicies";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the user group policies linkage.
            /// </summary>
            public const string UserGroupPolicies = "UserGroupPolicies";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the user group policies linkage.
            /// </summary>
            public const string UserGroupSettings = "UserGroupSettings";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the computer group policies linkage.
            /// </summary>
            public const string ComputerGroupSettings = "ComputerGroupSettings";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the tasks actions of all hosts.
            /// </summary>
            public const string HostJobs = "HostJobs";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about a specific task's operation phase.
            /// </summary>
            public const string OperationSteps = "OperationSteps";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the action on task's computer.
            /// </summary>
            public const string HostJobActions = "HostJobActions";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the activities on a job.
            /// </summary>
            public const string JobActivities = "JobActivities";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the action's details.
            /// </summary>
            public const string HostJobActionOutputs = "HostJobActionOutputs";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the action output of a task's host.
            /// </summary>
            public const string HostJobActionResults = "HostJobActionResults";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the activities of a task's host
            /// </summary>
            public const string HostJobActivities = "HostJobActivities";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the malware detection that has been
            /// found or presented in a hosr.
            /// </summary>
            public const string Infections = "Infections";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the issue found on a host.
            /// </summary>
            public const string Issues = "Issues";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the token used by hosts to communicate.
            /// </summary>
            public const string Tokens = "Tokens";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the EAM product status.
            /// </summary>
            public const string EAMInfoTable = "EAMInfoTable";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information about the licenses of the products.
            /// </summary>
            public const string Licenses = "Licenses";
            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the information of a log operation of for
            /// the mobile app consumption.
            /// </summary>
            public const string Notifications = "Notifications";
            /// <summary>
            /// Databases: System
            /// 
            /// Collection that stores the list of host that are not allowed to joined in Enterprise.
            /// </summary>
            public const string BlockedHosts = "BlockedHosts";
            /// <summary>
            /// Collection name for EamUpdates, in the System database.
            /// </summary>
            public const string EamUpdates = "EamUpdates";

            /// <summary>
            /// Database: System
            /// </summary>
            public const string BehaviorBlockers = "BehaviorBlockers";

            /// <summary>
            /// Database: System
            /// </summary>
            public const string ReportComputer = "ReportComputer";

            /// <summary>
            /// Database: System
            /// 
            /// Collection that stores the wbhooks entry.
            /// </summary>
            public const string Webhooks = "Webhooks";
        }

    }
}
