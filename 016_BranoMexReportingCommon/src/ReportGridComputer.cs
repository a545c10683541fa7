/*
 * A settable property bag implementing IGridComputer that carries one computer's identity, network
 * details, protection states, timestamps and infection counts for report loading; it holds no
 * logic.
 */
using System;
using BranoMex.Client;

namespace BranoMex.Reporting.Common
{
  public class ReportGridComputer : IGridComputer
  {

    public int ID { get; set; }
    public string Name { get; set; }
    public string IP { get; set; }
    public string Domain { get; set; }
    public string OperationSystem { get; set; }
    public string ConnectionStatus { get; set; }
    /// <summary>
    /// Nullable, so it can stay null when no time is known; LastUpdate, LastScan and
    /// LastMalwareDetection work the same way.
    /// </summary>
    public DateTime? LastConnected { get; set; }
    public string Version { get; set; }
    public string License { get; set; }
    public string Protection { get; set; }
    public string SurfProtection { get; set; }
    public string FileGuard { get; set; }
    public string BehaviorBlocker { get; set; }
    public DateTime? LastUpdate { get; set; }
    public DateTime? LastScan { get; set; }
    public DateTime? LastMalwareDetection { get; set; }    
    public string MemberOfGroup { get; set; }
    public string LastUser { get; set; }
    public string LastUserGroup { get; set; }
    public string Issues { get; set; }
    public string StatusText { get; set; }
    public bool EditedSettings { get; set; }
    public int InfectionsLastDay { get; set; }
    public int InfectionsLastWeek { get; set; }
    public int InfectionsLastMonth { get; set; }
  }
}
