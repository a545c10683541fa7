/*
 * Defines the database entity for the "Rules" table, mapped through BLToolkit attributes and
 * serialized as a data contract, together with a catalogue of predefined rules. Each predefined
 * rule is an expression that, once compiled and invoked, builds a new Rule with a fixed RuleId,
 * one of the name constants, and a RuleTypeId taken from the matching RuleType factory's GetId.
 * GetId exposes RuleId, and ToString exposes Name.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using BLToolkit.Aspects;
using BLToolkit.Data;
using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;
using BLToolkit.Mapping;
using BLToolkit.Reflection;
using BLToolkit.Common;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "Rules")]
    public sealed class Rule : SystemEntity
    {
        /// <summary>
        /// These strings are the Name values given to the predefined rules. ScheduledscansName and
        /// EditScheduledScansName differ only in letter case, so a case-sensitive comparison keeps
        /// them apart.
        /// </summary>
        public const string SecurityStatusName = "Security status";
        public const string HiJackFreeName = "HiJackFree";
        public const string CommandLineScannerName = "Command Line Scanner";
        public const string CloseGuardName = "Close Guard";
        public const string FileGuardName = "File Guard";
        public const string BehaviorBlockerName = "Behavior Blocker";
        public const string SurfProtectionName = "Surf Protection";
        public const string ScheduledscansName="Scheduled scans";
        public const string AutoupdateName="Auto updates";
        public const string DeleteName="Delete";
        public const string QuarantineName="Quarantine";
        public const string QuarantineObjectsName="Quarantine Objects";
        public const string GuardSettingsName="Guard Settings";
        public const string ApplicationRulesName="Application Rules";
        public const string HostRulesName="Host Rules";
        public const string EditScheduledScansName = "Scheduled Scans";
        public const string EditAutoupdateName = "Auto update";
        public const string LicensingName = "Licensing";
        public const string CommunityName = "Community";
        public const string ChangelanguageName = "Change language";
        public const string PrivacySettingsName = "PrivacySettings";
        public const string ExclusionSettingsName = "ExclusionSettings";
        /// <summary>
        /// Each field holds an expression tree, not a Rule, so callers compile and invoke it to get
        /// a fresh instance. For example, FileGuard.Compile()() yields Name "File Guard", RuleId 5,
        /// and the RuleTypeId of RuleType.ProtectionComponents. RuleTypeId is worked out at each
        /// invocation by compiling and invoking the RuleType expression, not once when the field is
        /// initialised.
        /// </summary>
        public static readonly Expression<Func<Rule>> SecurityStatus = () => new Rule { Name = SecurityStatusName, RuleTypeId = RuleType.ExecutionRights.Compile().Invoke().GetId(), RuleId = 1 };
        public static readonly Expression<Func<Rule>> CommandLineScanner = () => new Rule { Name = CommandLineScannerName, RuleTypeId = RuleType.ExecutionRights.Compile().Invoke().GetId(), RuleId = 3 };
        public static readonly Expression<Func<Rule>> CloseGuard = () => new Rule { Name = CloseGuardName, RuleTypeId = RuleType.ExecutionRights.Compile().Invoke().GetId(), RuleId = 4 };
        public static readonly Expression<Func<Rule>> FileGuard = () => new Rule { Name = FileGuardName, RuleTypeId = RuleType.ProtectionComponents.Compile().Invoke().GetId(), RuleId = 5 };
        public static readonly Expression<Func<Rule>> BehaviorBlocker = () => new Rule { Name = BehaviorBlockerName, RuleTypeId = RuleType.ProtectionComponents.Compile().Invoke().GetId(), RuleId = 6 };
        public static readonly Expression<Func<Rule>> SurfProtection = () => new Rule { Name = SurfProtectionName, RuleTypeId = RuleType.ProtectionComponents.Compile().Invoke().GetId(), RuleId = 7 };
        public static readonly Expression<Func<Rule>> Delete = () => new Rule { Name = DeleteName, RuleTypeId = RuleType.DetectionHandling.Compile().Invoke().GetId(), RuleId = 10 };
        public static readonly Expression<Func<Rule>> Quarantine = () => new Rule { Name = QuarantineName, RuleTypeId = RuleType.DetectionHandling.Compile().Invoke().GetId(), RuleId = 11 };
        public static readonly Expression<Func<Rule>> QuarantineObjects = () => new Rule { Name = QuarantineObjectsName, RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(), RuleId = 12 };
        public static readonly Expression<Func<Rule>> GuardSettings = () => new Rule { Name = GuardSettingsName, RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(), RuleId = 13 };
        public static readonly Expression<Func<Rule>> ApplicationRules = () => new Rule{Name=ApplicationRulesName,RuleTypeId=RuleType.AntiMalwareSettings.Compile().Invoke().GetId(),RuleId=14};
        public static readonly Expression<Func<Rule>> HostRules = () => new Rule { Name = HostRulesName, RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(), RuleId = 15 };
        /// <summary>
        /// These two use the Edit* name constants ("Scheduled Scans", "Auto update") rather than
        /// ScheduledscansName or AutoupdateName.
        /// </summary>
        public static readonly Expression<Func<Rule>> ScheduledScansAMWS = () => new Rule { Name = EditScheduledScansName, RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(), RuleId = 16 };
        public static readonly Expression<Func<Rule>> AutoUpdateAMWS = () => new Rule { Name = EditAutoupdateName, RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(), RuleId = 17 };
        public static readonly Expression<Func<Rule>> Licensing = () => new Rule { Name = LicensingName, RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(), RuleId = 18 };
        public static readonly Expression<Func<Rule>> PrivacySettings = () => new Rule {Name=PrivacySettingsName,RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(),RuleId=21};
         public static readonly Expression<Func<Rule>> ExclusionSettings = () => new Rule {Name=ExclusionSettingsName,RuleTypeId = RuleType.AntiMalwareSettings.Compile().Invoke().GetId(),RuleId=22};
        public Rule()
        {
            // A Rule created with the default constructor starts with RuleId -1 until a caller or
            // the mapper sets it. The predefined rules overwrite it with their fixed ids.
            RuleId = -1;
        }

        /// <summary>
        /// Returns Name as set. This is null when Name was never assigned.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Overrides the SystemEntity member, so code that calls GetId generically receives RuleId.
        /// The predefined rules read RuleType ids the same way.
        /// </summary>
        public override long GetId()
        {
            return RuleId;
        }

        /// <summary>
        /// RuleId is marked both as the primary key and as an identity column for BLToolkit
        /// mapping, and it is serialized with the data contract.
        /// </summary>
        [Identity]
        [PrimaryKey]
        [DataMember]
        public long RuleId { get; set; }

        /// <summary>
        /// Holds the id of a RuleType row. The predefined rules fill it from RuleType's GetId,
        /// which is why each one compiles and invokes a RuleType expression.
        /// </summary>
        [DataMember]
        [Reference(typeof(RuleType))]
        public long RuleTypeId { get; set; }

        /// <summary>
        /// Serialized with the data contract. It carries one of the name constants above for the
        /// predefined rules.
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }
}
