/*
 * Marks properties or fields that map to report data-set columns, carrying column order, chart
 * roles, width, title and a primary-key flag. One family of constructors sets the field name and
 * the series, argument and value chart roles; the other sets a display title and width, with
 * overloads that turn an issue, behavior-blocker, blocked-host or risk value into a localized
 * title.
 */
using System;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Interop;
using DevExpress.Mvvm;

namespace BranoMex.Reporting.Common
{
  /// <summary>
  /// Attribute class for the data sets which need to be filled with data.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
  public class ReportDataSetAttribute : Attribute
  {
    private const int DEFAULT_COLUMNT_WIDTH = 120;

    /// <summary>
    /// Resolved once when the type is first used, so the localizer must already be registered in
    /// the default container; the enum-title constructors call it while the attribute is being
    /// built.
    /// </summary>
    private static readonly IReportLocalizer ReportLocalizer = ServiceContainer.Default.GetService<IReportLocalizer>();

    private readonly string _title;


    public int Index { get; private set; }

    public string FieldName { get; set; }

    public Type Type { get; set; }

    /// <summary>
    /// Falls back to FieldName when no title was given; the title constructors never set FieldName,
    /// so a null title there gives null here.
    /// </summary>
    public string Title
    {
      get { return _title ?? FieldName; }
    }

    public bool IsSeriesDataMember { get; private set; }

    public bool IsArgumentDataMember { get; private set; }

    public bool IsValueDataMembers { get; private set; }

    public int Width { get; private set; }

    public bool IsPrimaryKey { get; private set; }

    #region ctors

    /// <summary>
    /// Width is not set here and stays 0, and no title is stored, so Title returns fieldName.
    /// </summary>
    public ReportDataSetAttribute(int index, string fieldName, bool isSeriesDataMember, bool isArgumentDataMember, bool isValueDataMembers)
    {
      Index = index;
      FieldName = fieldName;
      IsSeriesDataMember = isSeriesDataMember;
      IsArgumentDataMember = isArgumentDataMember;
      IsValueDataMembers = isValueDataMembers;
    }

    public ReportDataSetAttribute(int index, bool isPrimaryKey, string fieldName, bool isSeriesDataMember, bool isArgumentDataMember, bool isValueDataMembers)
      : this(index, fieldName, isSeriesDataMember, isArgumentDataMember, isValueDataMembers)
    {
      IsPrimaryKey = isPrimaryKey;
    }

    public ReportDataSetAttribute(int index, string title, int width = DEFAULT_COLUMNT_WIDTH)
    {
      Index = index;
      _title = title;
      Width = width;
    }

    public ReportDataSetAttribute(int index, int columnWidth = DEFAULT_COLUMNT_WIDTH)
      : this(index, null, columnWidth)
    {
    }

    /// <summary>
    /// The title is the localized issue type text, computed at construction; width defaults to 120.
    /// </summary>
    public ReportDataSetAttribute(int index, IssueType issueType, int width = DEFAULT_COLUMNT_WIDTH)
      : this(index, ReportLocalizer.GetLocalizedString(issueType), width)
    {
    }

    public ReportDataSetAttribute(int index, BehaviorBlockerType behaviorBlockerType, int width = DEFAULT_COLUMNT_WIDTH)
      : this(index, ReportLocalizer.GetLocalizedBehaviorBlockerType((int)behaviorBlockerType), width)
    {
    }

    public ReportDataSetAttribute(int index, BlockedHostType blockedHostType, int width = DEFAULT_COLUMNT_WIDTH)
      : this(index, ReportLocalizer.GetLocalizedBlockedHostType((int)blockedHostType), width)
    {
    }

    public ReportDataSetAttribute(int index, Risk risk, int width = DEFAULT_COLUMNT_WIDTH)
      : this(index, ReportLocalizer.GetLocalizedRiskLevel((int)risk), width)
    {
    }

    #endregion
  }
}
