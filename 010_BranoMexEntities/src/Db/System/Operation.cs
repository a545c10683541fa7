/*
 * Defines the database records for operations, their named arguments and each task's argument
 * values, plus fixed instances of each. An Operation built from an OperationType takes its key
 * from the enum's integer value and its name from the member name. Each predefined
 * OperationArgument packs its operation's id into the upper 32 bits of its own key, so the key
 * also identifies the owning operation. An OperationArgumentValue points at one argument and one
 * Task and holds the value as text. The predefined arguments read Operation's static fields, so
 * Operation's type initializer runs before any of them are built.
 */
using System.Runtime.Serialization;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Interop.Scan;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "Operations")]
    public sealed class Operation : SystemEntity
    {
        public Operation()
        {
        }

        /// <summary>
        /// Builds one of the fixed operations: the enum's integer value becomes the key and the
        /// enum member's name becomes OperationName, so both stay paired with the enum; Description
        /// is left null.
        /// </summary>
        private Operation(OperationType operationType)
        {
            OperationId = (int) operationType;
            OperationName = operationType.ToString();
        }

        /// <summary>
        /// Supplies the primary key for the SystemEntity override.
        /// </summary>
        public override long GetId()
        {
            return OperationId;
        }

        /// <summary>
        /// The fixed instances set this from the enum value, and it also forms the high half of
        /// every OperationArgumentId built from them.
        /// </summary>
        [PrimaryKey, NonUpdatable, Identity]
        [DataMember]
        public long OperationId { set; get; }

        [DataMember]
        public string OperationName { set; get; }

        [DataMember]
        public string Description { set; get; }

        /// <summary>
        /// These are static readonly singletons, created in declaration order the first time
        /// Operation is used, and so before any OperationArgument field that reads them.
        /// </summary>
        public static readonly Operation Scan = new Operation(OperationType.Scan);
        public static readonly Operation Deploy = new Operation(OperationType.Deploy);
        public static readonly Operation ChangeLicense = new Operation(OperationType.ChangeLicense);
        public static readonly Operation Update = new Operation(OperationType.Update);
        public static readonly Operation Uninstall = new Operation(OperationType.Uninstall);
    }

    [DataContract]
    [TableName(Name = "OperationArguments")]
    public sealed class OperationArgument : SystemEntity
    {
        /// <summary>
        /// Combines the operation and an index into one key by shifting the operation id left 32
        /// bits and ORing the index into the low bits. For an operation id of 2 and index 3 the key
        /// is 2 × 4294967296 + 3 = 8589934595. The index must fit in 32 bits or it overlaps the
        /// operation part, and an operation id of 2^31 or more makes the key negative. An index
        /// only has to be unique within its own operation.
        /// </summary>
        private OperationArgument(Operation operation, long id)
        {
            this.OperationId = operation.OperationId;
            OperationArgumentId = (this.OperationId << 32) | id;
        }

        /// <summary>
        /// Leaves both ids at 0 and the names null until they are set.
        /// </summary>
        public OperationArgument()
        {
        }

        public override long GetId()
        {
            return OperationArgumentId;
        }

        /// <summary>
        /// For the fixed arguments this is the packed key, so shifting it right by 32 bits gives
        /// back OperationId.
        /// </summary>
        [PrimaryKey, NonUpdatable, Identity]
        [DataMember]
        public long OperationArgumentId { set; get; }

        [DataMember]
        [Reference(typeof(Operation))]
        public long OperationId { set; get; }

        [DataMember]
        public string ArgumentName { set; get; }

        /// <summary>
        /// Holds a .NET full type name, for example System.String from typeof(string).FullName or
        /// System.Boolean from typeof(bool).FullName.
        /// </summary>
        [DataMember]
        public string ArgumentType { set; get; }

        /// <summary>
        /// Each nested static class groups the fixed arguments of one operation. Its fields are
        /// built the first time that class is used, and they can call the private constructor
        /// because they are nested inside OperationArgument.
        /// </summary>
        public static class Deploy
        {
            /// <summary>
            /// These name constants are private, so outside code reads the names through the
            /// ArgumentName of the fixed instances.
            /// </summary>
            private static class Arguments
            {
                public const string Token = "Token";
                public const string User = "User";
                public const string Password = "Password";
                public const string Domain = "Domain";
            }

            /// <summary>
            /// Indexes 1 to 4 give the Deploy arguments distinct keys within the Deploy operation.
            /// </summary>
            public static readonly OperationArgument Token = new OperationArgument(Operation.Deploy, 1)
            {
                ArgumentName = Arguments.Token,
                ArgumentType = typeof (string).FullName
            };

            public static readonly OperationArgument User = new OperationArgument(Operation.Deploy, 2)
            {
                ArgumentName = Arguments.User,
                ArgumentType = typeof (string).FullName
            };

            public static readonly OperationArgument Password = new OperationArgument(Operation.Deploy, 3)
            {
                ArgumentName = Arguments.Password,
                ArgumentType = typeof (string).FullName
            };

            public static readonly OperationArgument Domain = new OperationArgument(Operation.Deploy, 4)
            {
                ArgumentName = Arguments.Domain,
                ArgumentType = typeof (string).FullName
            };
        }

        public static class Scan
        {
            private static class Arguments
            {
                public const string Alert = "DetectFilter";
                public const string ScanSettings = "ScanSettings";
                public const string ExcludeList = "ExcludeList";
                public const string IncludeList = "IncludeList";
                public const string ScanPreset = "ScenPreset";
                public const string InfectScanActionKey = "InfectScanAction";
                public const string ShutdownComputerKey = "ShutdownComputer";
            }

            public static readonly OperationArgument Alert = new OperationArgument(Operation.Scan, 2)
            {
                ArgumentName = Arguments.Alert,
                ArgumentType = typeof (DetectionFilter).FullName
            };

            public static readonly OperationArgument ScanSettings = new OperationArgument(Operation.Scan, 3)
            {
                ArgumentName = Arguments.ScanSettings,
                ArgumentType = typeof (DetectionFilter).FullName
            };

            public static readonly OperationArgument ExcludeList = new OperationArgument(Operation.Scan, 4)
            {
                ArgumentName = Arguments.ExcludeList,
                ArgumentType = typeof (DetectionFilter).FullName
            };

            public static readonly OperationArgument IncludeList = new OperationArgument(Operation.Scan, 5)
            {
                ArgumentName = Arguments.IncludeList,
                ArgumentType = typeof(DetectionFilter).FullName
            };

            public static readonly OperationArgument ScanPreset = new OperationArgument(Operation.Scan, 6)
            {
                ArgumentName = Arguments.ScanPreset,
                ArgumentType = typeof (ScanPreset).FullName
            };

            public static readonly OperationArgument InfectScanAction = new OperationArgument(Operation.Scan, 7)
            {
                ArgumentName = Arguments.InfectScanActionKey,
                ArgumentType = typeof (InfectScanAction).FullName
            };

            public static readonly OperationArgument ShutdownComputer = new OperationArgument(Operation.Scan, 8)
            {
                ArgumentName = Arguments.ShutdownComputerKey,
                ArgumentType = typeof (bool).FullName
            };
        }

        public static class Uninstall
        {
            private static class Arguments
            {
                public const string Token = "Token";
            }

            /// <summary>
            /// This reuses index 1 and the name Token from Deploy, but the key still differs
            /// because its high 32 bits hold Uninstall's operation id.
            /// </summary>
            public static readonly OperationArgument Token = new OperationArgument(Operation.Uninstall, 1)
            {
                ArgumentName = Arguments.Token,
                ArgumentType = typeof (string).FullName
            };
        }

        /// <summary>
        /// The licence key to put on the computers.
        /// </summary>
        public static class ChangeLicense
        {
            public static readonly OperationArgument LicenseKey = new OperationArgument(Operation.ChangeLicense, 1)
            {
                ArgumentName = "LicenseKey",
                ArgumentType = typeof (string).FullName
            };
        }

        public static class Update
        {
            /// <summary>
            /// Unlike the other groups, this constant class is public, so callers can use the
            /// Update argument names directly.
            /// </summary>
            public static class Arguments
            {
                public const string Url = "Url";
                public const string Help = "Help";
                public const string Languages = "Languages";
            }

            public static readonly OperationArgument Url = new OperationArgument(Operation.Update, 1)
            {
                ArgumentName = Arguments.Url,
                ArgumentType = typeof (bool).FullName
            };

            public static readonly OperationArgument Help = new OperationArgument(Operation.Update, 2)
            {
                ArgumentName = Arguments.Help,
                ArgumentType = typeof (bool).FullName
            };

            public static readonly OperationArgument Languages = new OperationArgument(Operation.Update, 3)
            {
                ArgumentName = Arguments.Languages,
                ArgumentType = typeof (bool).FullName
            };
        }
    }

    /// <summary>
    /// Holds one stored argument value for one task. OperationArgumentId selects the argument
    /// definition and TaskId selects the task, so the same argument can carry a different value for
    /// each task.
    /// </summary>
    [DataContract]
    [TableName(Name = "OperationArgumentValues")]
    public sealed class OperationArgumentValue : SystemEntity
    {
        public override long GetId()
        {
            return OperationArgumentValueId;
        }

        [PrimaryKey, NonUpdatable, Identity]
        [DataMember]
        public long OperationArgumentValueId { set; get; }

        [DataMember]
        [Reference(typeof(OperationArgument))]
        public long OperationArgumentId { set; get; }

        [DataMember]
        [Reference(typeof(Task))]
        public long TaskId { set; get; }

        /// <summary>
        /// Stored as a string whatever the argument's ArgumentType names, so reading it as another
        /// type means converting this text.
        /// </summary>
        [DataMember] public string Value { set; get; }
    }
}
