/*
 * Marks a property or field as a report data column. It carries an ordering index, field name,
 * chart roles (series, argument or value data member), a primary-key flag, a column width and a
 * title. Title falls back to FieldName when no explicit title was given. The enum-based
 * constructors build the title through a report localizer resolved from the DevExpress
 * ServiceContainer default when the type is initialized, so that service has to be registered
 * before the attribute type is first used.
 */
using System;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Localization;
using BranoMex.Interop;
using DevExpress.Mvvm;

namespace BranoMex.Reporting
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ReportDataSetAttribute : Attribute
    {
        private const int DEFAULT_COLUMNT_WIDTH = 120;
        private readonly string _title;
        /// <summary>
        /// Static, so it is resolved one time and shared by every instance; the enum-based
        /// constructors call it while the attribute itself is being constructed.
        /// </summary>
        private static IReportLocalizer ReportLocalizer { get; } = ServiceContainer.Default.GetService<IReportLocalizer>();

        public int Index { get; private set; }

        public string FieldName { get; set; }

        public Type Type { get; set; }

        public string Title => _title ?? FieldName;

        public bool IsSeriesDataMember { get; private set; }

        public bool IsArgumentDataMember { get; private set; }

        public bool IsValueDataMembers { get; private set; }

        public int Width { get; private set; }

        public bool IsPrimaryKey { get; private set; }

        /// <summary>
        /// The chart-oriented constructors set FieldName but never touch the title or width. Width
        /// therefore stays 0, and Title reports FieldName.
        /// </summary>
        public ReportDataSetAttribute(int index, string fieldName, 
            bool isSeriesDataMember, bool isArgumentDataMember, bool isValueDataMembers)
        {
            Index = index;
            FieldName = fieldName;
            IsSeriesDataMember = isSeriesDataMember;
            IsArgumentDataMember = isArgumentDataMember;
            IsValueDataMembers = isValueDataMembers;
        }

        public ReportDataSetAttribute(int index, bool isPrimaryKey, string fieldName,
            bool isSeriesDataMember, bool isArgumentDataMember, bool isValueDataMembers)
            : this(index, fieldName, isSeriesDataMember, isArgumentDataMember, isValueDataMembers)
        {
            IsPrimaryKey = isPrimaryKey;
        }

        /// <summary>
        /// The column-oriented constructors leave FieldName null, so a null title here makes Title
        /// null as well. Width defaults to 120 unless given.
        /// </summary>
        public ReportDataSetAttribute(int index, string title,
            int width = DEFAULT_COLUMNT_WIDTH)
        {
            Index = index;
            _title = title;
            Width = width;
        }

        /// <summary>
        /// Passing null as the title routes to the title overload, so such a column has an index
        /// and width but neither a title nor a field name.
        /// </summary>
        public ReportDataSetAttribute(int index, int columnWidth = DEFAULT_COLUMNT_WIDTH) : this(index, null, columnWidth){}

        /// <summary>
        /// Each enum constructor turns its value into a localized title before chaining. The last
        /// three cast the enum to int for the localizer, while IssueType is passed as is.
        /// </summary>
        public ReportDataSetAttribute(int index, IssueType issueType, int width = DEFAULT_COLUMNT_WIDTH)
            : this(index, ReportLocalizer.GetLocalizedString(issueType), width) { }

        public ReportDataSetAttribute(int index, BehaviorBlockerType behaviorBlockerType, int width = DEFAULT_COLUMNT_WIDTH)
            : this(index, ReportLocalizer.GetLocalizedBehaviorBlockerType((int)behaviorBlockerType), width) { }
        
        public ReportDataSetAttribute(int index, BlockedHostType blockedHostType, int width = DEFAULT_COLUMNT_WIDTH)
            : this(index, ReportLocalizer.GetLocalizedBlockedHostType((int)blockedHostType), width) { }
        
        public ReportDataSetAttribute(int index, Risk risk, int width = DEFAULT_COLUMNT_WIDTH)
            : this(index, ReportLocalizer.GetLocalizedRiskLevel((int)risk), width) { }

    }
}
