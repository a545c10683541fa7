using System;

namespace BranoMex.Client
{
    /// <summary>
    /// One computer row as the status grid and the reports show it; ReportGridComputerBuilder copies
    /// these members into a report row.
    /// </summary>
    public interface IGridComputer
    {
        /// <summary>
        /// The string columns hold display text; the DateTime? members may be null, and readers
        /// must handle a missing time.
        /// </summary>
        int ID { get; set; }
        string Name { get; set; }
        string IP { get; set; }
        string Domain { get; set; }
        string OperationSystem { get; set; }
        string ConnectionStatus { get; set; }
        DateTime? LastConnected { get; set; }
        string Version { get; set; }
        string License { get; set; }
        string Protection { get; set; }
        string SurfProtection { get; set; }
        string FileGuard { get; set; }
        string BehaviorBlocker { get; set; }
        DateTime? LastUpdate { get; set; }
        DateTime? LastScan { get; set; }
        DateTime? LastMalwareDetection { get; set; }
        string MemberOfGroup { get; set; }
        string LastUser { get; set; }
        string LastUserGroup { get; set; }
        string Issues { get; set; }
        string StatusText { get; set; }
        /// <summary>
        /// This is a plain flag, unlike the status columns, which are text.
        /// </summary>
        bool EditedSettings { get; set; }
        /// <summary>
        /// These three counters are separate members; nothing here keeps them consistent with one
        /// another.
        /// </summary>
        int InfectionsLastDay { get; set; }
        int InfectionsLastWeek { get; set; }
        int InfectionsLastMonth { get; set; }
    }
}
