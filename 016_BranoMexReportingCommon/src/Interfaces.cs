using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Interop;
using BranoMex.Reporting.Common.Filter;

namespace BranoMex.Reporting.Common
{
  /// <summary>
  /// Detected malware entry; GetTopInfectionsWithNames groups by MalwareName.
  /// </summary>
  public interface IMalware : IInfection
  {
    /// <summary>
    /// Gets or sets the name of the infection.
    /// </summary>
    /// <value>
    /// The name of the infection.
    /// </value>
    string MalwareName { get; set; }
    /// <summary>
    /// Gets or sets the risk level.
    /// </summary>
    /// <value>
    /// The risk level.
    /// </value>
    Risk RiskLevel { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this instance is deleted.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
    /// </value>
    bool IsDeleted { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this instance is quarantined.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is quarantined; otherwise, <c>false</c>.
    /// </value>
    bool IsQuarantined { get; set; }
  }

  /// <summary>
  /// Behavior alert; GetTopBehaviourBlockers groups by BehaviorBlockerType and returns the enum
  /// names as strings.
  /// </summary>
  public interface IBehaviorBlocker : IInfection
  {
    /// <summary>
    /// Gets or sets the type of the behavior blocker.
    /// </summary>
    /// <value>
    /// The type of the behavior blocker.
    /// </value>
    BehaviorBlockerType BehaviorBlockerType { get; set; }
  }

  public interface IUpdate
  {
    /// <summary>
    /// Gets or sets a value indicating whether the update is success.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if success; otherwise, <c>false</c>.
    /// </value>
    bool Success { get; set; }
  }

  public interface IInfection
  {
    /// <summary>
    /// Gets or sets the location.
    /// </summary>
    /// <value>
    /// The location.
    /// </value>
    string FileLocation { get; set; }

    /// <summary>
    /// Gets or sets the event.
    /// </summary>
    /// <value>
    /// The event.
    /// </value>
    string Event { get; set; }
  }

  public interface IIssue
  {
    /// <summary>
    /// Gets the type of the issue.
    /// </summary>
    /// <value>
    /// The type of the issue.
    /// </value>
    IssueType IssueType { get; set; }
  }

  public interface IBlockedHost
  {
    /// <summary>
    /// Gets or sets the host type.
    /// </summary>
    /// <value>
    /// The host type.
    /// </value>
    string HostType { get; set; }
  }

  /// <summary>
  /// Report data source for both grid and chart: LoadData must run before the grid or chart tables
  /// are asked for.
  /// </summary>
  public interface IReportDataSet
  {
    /// <summary>
    /// Gets the type of the basic entity.
    /// </summary>
    /// <value>
    /// The type of the basic entity.
    /// </value>
    Type BasicEntityType { get; }
    /// <summary>
    /// Gets the data list.
    /// </summary>
    /// <value>
    /// The data list.
    /// </value>
    List<ReportBasicEntity> DataListBasicEntity { get; }
    /// <summary>
    /// Gets the series data member.
    /// </summary>
    /// <value>
    /// The series data member.
    /// </value>
    string SeriesDataMember { get; }
    /// <summary>
    /// Gets the argument data member.
    /// </summary>
    /// <value>
    /// The argument data member.
    /// </value>
    string ArgumentDataMember { get; }
    /// <summary>
    /// Gets the value data members.
    /// </summary>
    /// <value>
    /// The value data members.
    /// </value>
    string ValueDataMembers { get; }
    /// <summary>
    /// Gets the length of the data.
    /// </summary>
    /// <value>
    /// The length of the data.
    /// </value>
    int DataLength { get; }
    /// <summary>
    /// Gets the start time.
    /// </summary>
    /// <value>
    /// The start time.
    /// </value>
    DateTime? StartTime { get; }
    /// <summary>
    /// Gets the end time.
    /// </summary>
    /// <value>
    /// The end time.
    /// </value>
    DateTime? EndTime { get; }
    /// <summary>
    /// Gets or sets the group by.
    /// </summary>
    /// <value>
    /// The group by.
    /// </value>
    ReportGroupBy GroupBy { get; set; }

    /// <summary>
    /// Loads the data.
    /// </summary>
    /// <param name="reportItems">The report items.</param>
    /// <param name="computers">The computers.</param>
    void LoadData(IEnumerable<object> reportItems, List<ReportGridComputer> computers);
    /// <summary>
    /// Gets the grid data source.
    /// </summary>
    /// <returns></returns>
    DataTable GetGridDataSource();
    /// <summary>
    /// Gets the chart data source.
    /// </summary>
    /// <returns></returns>
    DataTable GetChartDataSource(ReportDateGroupType reportDateGroupType, ReportChartType reportChartType);
    
    /// <summary>
    /// Returns the predefined report column width
    /// </summary>
    /// <param name="columnFieldName">Column field name</param>
    /// <returns></returns>
    int GetColumnWidth(string columnFieldName);
    
    /// <summary>
    /// Returns the predefined report column title
    /// </summary>
    /// <param name="columnFieldName">Column field name</param>
    /// <returns></returns>
    string GetColumnTitle(string columnFieldName);
  }

  /// <summary>
  /// Chart-only data set; the three member names bind the chart series, arguments and values to
  /// columns of the table from GetData.
  /// </summary>
  public interface IReportChartDataSet<T>
  {
    /// <summary>
    /// Gets or sets the series data member.
    /// </summary>
    /// <value>
    /// The series data member.
    /// </value>
    string SeriesDataMember { get; set; }
    /// <summary>
    /// Gets or sets the argument data member.
    /// </summary>
    /// <value>
    /// The argument data member.
    /// </value>
    string ArgumentDataMember { get; set; }
    /// <summary>
    /// Gets or sets the value data members.
    /// </summary>
    /// <value>
    /// The value data members.
    /// </value>
    string ValueDataMembers { get; set; }
    /// <summary>
    /// Loads the data.
    /// </summary>
    /// <param name="dataList">The data list.</param>
    void LoadData(BindingList<T> dataList);
    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns></returns>
    DataTable GetData();
  }
}
