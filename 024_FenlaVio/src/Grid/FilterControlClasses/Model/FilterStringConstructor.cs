/*
 * Turns a list of filter conditions into one text filter expression by formatting each condition
 * from a template table and joining the results with AND. GetFilterExpression chooses the template
 * by the condition's group type. String and date conditions use the general templates with a quote
 * character for their group. Relative-date conditions use a second table, filled from
 * GetDateParameters. Enum values are first replaced by their localized text. The tables are filled
 * once in the static constructor and only read after that.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using FenlaVio.Grid.FilterControlClasses.Service;
using BranoMex.Common;
using BranoMex.Common.Extensions;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    internal static class FilterStringConstructor
    {
        /// <summary>
        /// Templates share one placeholder scheme: {0} column name, {1} quote character, {2} first
        /// value, {3} second value; the LIKE and blank templates ignore some of them. A condition
        /// type not listed here, such as Occurred, makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ConditionType, string> ConditionFormatDictionary;
        /// <summary>
        /// {0} is the column name and {1} onward are the strings from GetDateParameters in order,
        /// so each entry must match the count and order that its switch case produces.
        /// </summary>
        private static readonly Dictionary<ConditionOccuredType, string> OccuredConditionDictionary;
        private static readonly Dictionary<ConditionGroupType, string> TypeQuotaDictionary;

        static FilterStringConstructor()
        {
            ConditionFormatDictionary = new Dictionary<ConditionType, string>
            {
                {ConditionType.IsEqualTo, "[{0}]={1}{2}{1}"},
                {ConditionType.IsNotEqualTo, "[{0}]<>{1}{2}{1}"},
                {ConditionType.IsBetween, "[{0}]>{1}{2}{1} AND [{0}]<{1}{3}{1}"},
                {ConditionType.IsBlank, "[{0}]=''"},
                {ConditionType.IsNotBlank, "[{0}]<>''"},
                {ConditionType.IsGreaterThan, "[{0}]>{1}{2}{1}"},
                {ConditionType.IsGreaterThanOrEqualTo, "[{0}]>={1}{2}{1}"},
                {ConditionType.IsLessThan, "[{0}]<{1}{2}{1}"},
                {ConditionType.IsLessThanOrEqualTo, "[{0}]<={1}{2}{1}"},
                {ConditionType.NotContains, "[{0}] NOT LIKE '%{2}%'"},
                {ConditionType.BeginsWith, "[{0}] LIKE '{2}%'"},
                {ConditionType.Contains, "[{0}] LIKE '%{2}%'"},
                {ConditionType.IsOneOf, "[{0}] = '{2}'"},
                {ConditionType.Never, "[{0}] = 'never'"}
            };

            OccuredConditionDictionary = new Dictionary<ConditionOccuredType, string>
            {
                {ConditionOccuredType.Today, "[{0}]=#{1}#"},
                {ConditionOccuredType.Yesterday, "[{0}]=#{1}#"},
                {ConditionOccuredType.Last7Days, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.Last14Days, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.Last30Days, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.Last3Months, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.Last6Months, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.ThisWeek, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.ThisMonth, "[{0}]>=#{1}/01/{2}# AND [{0}]<=#{1}/{3}/{2}#"},
                {ConditionOccuredType.ThisYear, "[{0}]!='never' AND [{0}]>=#01/01/{1}#"},
                {ConditionOccuredType.LastWeek, "[{0}]>=#{1}# AND [{0}]<=#{2}#"},
                {ConditionOccuredType.LastMonth, "[{0}]>=#{1}/01/{2}# AND [{0}]<=#{1}/{3}/{2}#"},
                {ConditionOccuredType.LastYear, "[{0}]>=#{1}# AND [{0}]<=#{2}#"}
            };

            TypeQuotaDictionary = new Dictionary<ConditionGroupType, string>
            {
                {ConditionGroupType.String, "'"},
                {ConditionGroupType.Date, "#"},
                {ConditionGroupType.Enum, "'"}
            };
        }

        /// <summary>
        /// An empty list gives an empty string. For conditions A and B the result is A's
        /// expression, then " AND ", then B's; nothing follows the last element.
        /// </summary>
        public static string CostructFilter(List<FilterCondition> conditions, IConditionLanguageService conditionLanguageService)
        {
            var filterString = new StringBuilder();
            var lastCondition = conditions.LastOrDefault();
            foreach (var condition in conditions)
            {
                filterString.Append(GetFilterExpression(condition, conditionLanguageService));
                if (condition != lastCondition)
                {
                    filterString.Append(" AND ");
                }
            }

            return filterString.ToString();
        }
        
        private static string GetFilterExpression(FilterCondition condition, IConditionLanguageService conditionLanguageService)
        {
            var expression = new StringBuilder();
            switch (condition.GroupType)
            {
                case ConditionGroupType.String:
                {
                    // Example: column Name, IsEqualTo and Value1 "abc" give [Name]='abc'. Value2
                    // is only used by templates with {3}, which here means IsBetween.
                    expression.AppendFormat(ConditionFormatDictionary[condition.ConditionType], condition.ColumnName, TypeQuotaDictionary[condition.GroupType], condition.Value1, condition.Value2);
                    break;
                }
                case ConditionGroupType.Date:
                {
                    // Occurred has no general template, so it has to branch off here before the
                    // general lookup.
                    if (condition.ConditionType == ConditionType.Occurred)
                    {
                        var dateParameters = GetDateParameters(condition.OccuredType);
                        // Putting the column name first makes it land on {0} and shifts the dates
                        // to {1} and later.
                        dateParameters.Insert(0, condition.ColumnName);
                        expression.AppendFormat(OccuredConditionDictionary[condition.OccuredType], dateParameters.ToArray());
                    }
                    else
                    {
                        expression.AppendFormat(ConditionFormatDictionary[condition.ConditionType], condition.ColumnName, TypeQuotaDictionary[condition.GroupType], condition.Date1, condition.Date2);
                    }
                    break;
                }
                case ConditionGroupType.Enum:
                {
                    var enumType = typeof(GridComputer).GetEnumType(condition.ColumnName);
                    // A missing value, a value of another type (such as a boxed int) or an
                    // undefined value is replaced by the enum's default value, and the condition
                    // object itself is changed. The exact type check matters because the localized
                    // table's keys are boxed values of enumType.
                    if (condition.EnumValue == null || condition.EnumValue.GetType() != enumType || !Enum.IsDefined(enumType, condition.EnumValue))
                    {
                        condition.EnumValue = Activator.CreateInstance(enumType);
                    }

                    var localizedDictionary = conditionLanguageService.LocalizedEnumDictionary[enumType];
                    // The localized text, not the enum name, is what gets compared in the filter.
                    var localizedString = localizedDictionary[condition.EnumValue];
                    expression.AppendFormat(ConditionFormatDictionary[condition.ConditionType], condition.ColumnName, TypeQuotaDictionary[condition.GroupType], localizedString);
                    break;
                }
            }
            return expression.ToString();
        }

        /// <summary>
        /// Full dates use MM/dd/yyyy with quoted slashes, so the separator stays '/' whatever date
        /// separator the current culture has.
        /// </summary>
        private static List<string> GetDateParameters(ConditionOccuredType occuredType)
        {
            var parameters = new List<string>();
            var now = DateTime.Now;
            // This is the Monday on or before today, which starts the current week. For example,
            // on Thursday 2024-01-11 it gives Monday 2024-01-08.
            var nextWeek = StartOfWeek(now, DayOfWeek.Monday);
            switch (occuredType)
            {
                case ConditionOccuredType.Today:
                {
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                case ConditionOccuredType.Yesterday:
                {
                    parameters.Add(now.AddDays(-1).ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                // Ranges run from N days back up to today, for example on 2024-03-10 Last7Days
                // gives 03/03/2024 and 03/10/2024.
                case ConditionOccuredType.Last7Days:
                {
                    parameters.Add(now.AddDays(-7).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                case ConditionOccuredType.Last14Days:
                {
                    parameters.Add(now.AddDays(-14).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                case ConditionOccuredType.Last30Days:
                {
                    parameters.Add(now.AddDays(-30).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                // AddMonths clamps the day to the target month's length, e.g. 05/31/2024 minus 3
                // months gives 02/29/2024.
                case ConditionOccuredType.Last3Months:
                {
                    parameters.Add(now.AddMonths(-3).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                case ConditionOccuredType.Last6Months:
                {
                    parameters.Add(now.AddMonths(-6).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                // Monday through Sunday of the current week; on Thursday 2024-01-11 this gives
                // 01/08/2024 and 01/14/2024.
                case ConditionOccuredType.ThisWeek:
                {
                    parameters.Add(nextWeek.ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(nextWeek.AddDays(6).ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                // Month as two digits, year and month length; on 2024-02-15 these are 02, 2024 and
                // 29, giving [Col]>=#02/01/2024# AND [Col]<=#02/29/2024#.
                case ConditionOccuredType.ThisMonth:
                {
                    parameters.Add(now.Month.ToString("d2"));
                    parameters.Add(now.Year.ToString());
                    parameters.Add(DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month).ToString());
                    break;
                }
                // Only the year is needed; the template fixes the start at 01/01 and has no upper
                // bound.
                case ConditionOccuredType.ThisYear:
                {
                    parameters.Add(now.Year.ToString());
                    break;
                }
                // The whole Monday-to-Sunday week before the current one; on 2024-01-11 this gives
                // 01/01/2024 and 01/07/2024.
                case ConditionOccuredType.LastWeek:
                {
                    parameters.Add(nextWeek.AddDays(-7).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(nextWeek.AddDays(-1).ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                case ConditionOccuredType.LastMonth:
                {
                    // Both month and year come from the shifted date, so in January the previous
                    // December is used; on 2024-01-20 the strings are 12, 2023 and 31.
                    var lastMonth = now.AddMonths(-1);
                    parameters.Add(lastMonth.Month.ToString());
                    parameters.Add(lastMonth.Year.ToString());
                    parameters.Add(DateTime.DaysInMonth(lastMonth.Year, lastMonth.Month).ToString());
                    break;
                }
                case ConditionOccuredType.LastYear:
                {
                    parameters.Add(now.AddYears(-1).ToString("MM'/'dd'/'yyyy"));
                    parameters.Add(now.ToString("MM'/'dd'/'yyyy"));
                    break;
                }
                // An occurred type with no case here throws, so a new member needs both a case and
                // a template.
                default:
                    throw new NotImplementedException();
            }
            return parameters;
        }

        /// <summary>
        /// Steps back to the nearest given weekday on or before the date and drops the time of day.
        /// Example: Sunday minus Monday is 0 - 1 = -1, raised to 6, so a Sunday goes back six days.
        /// </summary>
        private static DateTime StartOfWeek(DateTime dateTime, DayOfWeek startOfWeek)
        {
            var diff = dateTime.DayOfWeek - startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }

            return dateTime.AddDays(-1 * diff).Date;
        }
    }
}
