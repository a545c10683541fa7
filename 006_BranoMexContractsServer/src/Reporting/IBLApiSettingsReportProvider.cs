/*
 * Declares the module enum and two localization contracts that turn report values into display
 * text. IReportLocalizer maps flags, dates, interop event, risk and type enums, the module enum
 * and issue types to strings. IGridLocalizer formats nullable values for table cells.
 */
using System;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;

namespace BranoMex.Contracts.Server.Reporting
{
    public enum AntimalwareModuleType
    {
        FileGuard,
        SurfProtection,
        BehaviorBlocker
    }

    public interface IReportLocalizer
    {
        string GetSuccessLocalizedString(bool success);
        string GetLocalizedString(bool flag);
        string GetLocalizedString(DateTime dateTime);
        string GetLocalizedString(Interop.BehaviorBlockerType behaviorBlockerType);
        string GetLocalizedString(Interop.MalwareEvent action);
        string GetLocalizedString(Interop.InfectionType7 infectionType);
        string GetLocalizedString(Interop.BlockedHostType blockedHostType);
        string GetLocalizedString(Interop.Risk risk);
        string GetLocalizedString(AntimalwareModuleType module);
        /// <summary>
        /// Both flags are passed together, so one string describes the combined deleted and
        /// quarantined outcome.
        /// </summary>
        string GetLocalizedString(bool isDeleted, bool isQuarantined);
        string GetLocalizedString(IssueType issueType);
        string GetUser(string user);
        string GetDate(DateTime? date);
    }

    public interface IGridLocalizer
    {
        /// <summary>
        /// Exposed as a fixed string, unlike the per-value table formatters below.
        /// </summary>
        string NeverString { get; }
        string GetTableString(DateTime? dateTime);
        string GetTableString(ConnectionStatus? connectionStatus);
        string GetTableString(ProtectionStatus? protectionStatus);
        string GetTableString(bool? state);
    }
}
