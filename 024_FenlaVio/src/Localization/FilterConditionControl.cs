using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Texts of the grid filter conditions: the keys are the member names of ConditionType and
    /// ConditionOccuredType, by which the filter finds them.
    /// </summary>
    public static class FilterConditionControl
    {
        /// <summary>
        /// Each Key must equal a ConditionType or ConditionOccuredType member name exactly. The
        /// filter looks the text up by that name, so renaming a key or a member breaks the lookup.
        /// Section is this class name and is shared by all entries, so renaming the class moves
        /// every translation to another section.
        /// </summary>
        public static readonly LocalString IsEqualTo = new LocalString { Key = "IsEqualTo", DefaultValue = "is equal to", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsNotEqualTo = new LocalString { Key = "IsNotEqualTo", DefaultValue = "is not equal to", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsBetween = new LocalString { Key = "IsBetween", DefaultValue = "is between", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsBlank = new LocalString { Key = "IsBlank", DefaultValue = "is blank", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsGreaterThan = new LocalString { Key = "IsGreaterThan", DefaultValue = "is greater than", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsGreaterThanOrEqualTo = new LocalString { Key = "IsGreaterThanOrEqualTo", DefaultValue = "is greater than or equal to", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsLessThan = new LocalString { Key = "IsLessThan", DefaultValue = "is less than", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsLessThanOrEqualTo = new LocalString { Key = "IsLessThanOrEqualTo", DefaultValue = "is less than or equal to", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsNotBlank = new LocalString { Key = "IsNotBlank", DefaultValue = "is not blank", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString BeginsWith = new LocalString { Key = "BeginsWith", DefaultValue = "begins with", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Contains = new LocalString { Key = "Contains", DefaultValue = "contains", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString IsOneOf = new LocalString { Key = "IsOneOf", DefaultValue = "is one of", Section = typeof(FilterConditionControl).Name };
        /// <summary>
        /// Key and default text differ in wording here. Only the key has to follow the member name;
        /// the text may be reworded freely.
        /// </summary>
        public static readonly LocalString NotContains = new LocalString { Key = "NotContains", DefaultValue = "does not contain", Section = typeof(FilterConditionControl).Name };
        /// <summary>
        /// From here on the keys are the remaining condition names. They follow the same rule: the
        /// key stays the member name even where the text adds words, as in "in the last 7 days".
        /// </summary>
        public static readonly LocalString Occurred = new LocalString { Key = "Occurred", DefaultValue = "occurred", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Never = new LocalString { Key = "Never", DefaultValue = "never", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Today = new LocalString { Key = "Today", DefaultValue = "today", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Yesterday = new LocalString { Key = "Yesterday", DefaultValue = "yesterday", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Last7Days = new LocalString { Key = "Last7Days", DefaultValue = "in the last 7 days", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Last14Days = new LocalString { Key = "Last14Days", DefaultValue = "in the last 14 days", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Last30Days = new LocalString { Key = "Last30Days", DefaultValue = "in the last 30 days", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Last3Months = new LocalString { Key = "Last3Months", DefaultValue = "in the last 3 months", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString Last6Months = new LocalString { Key = "Last6Months", DefaultValue = "in the last 6 months", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString ThisWeek = new LocalString { Key = "ThisWeek", DefaultValue = "this week", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString ThisMonth = new LocalString { Key = "ThisMonth", DefaultValue = "this month", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString ThisYear = new LocalString { Key = "ThisYear", DefaultValue = "this year", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString LastWeek = new LocalString { Key = "LastWeek", DefaultValue = "last week", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString LastMonth = new LocalString { Key = "LastMonth", DefaultValue = "last month", Section = typeof(FilterConditionControl).Name };
        public static readonly LocalString LastYear = new LocalString { Key = "LastYear", DefaultValue = "last year", Section = typeof(FilterConditionControl).Name };
    }
}
