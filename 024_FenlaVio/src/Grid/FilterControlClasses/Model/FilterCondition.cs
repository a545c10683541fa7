/*
 * Holds one serializable filter rule for a grid column: the column name, its value group, the
 * comparison to apply, and its operands as strings, dates or an enum value. A static table, built
 * lazily on first use, maps each value group to the comparisons offered for it.
 * GetAvailableConditions reads from that table.
 */
using BranoMex.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    [Serializable]
    public class FilterCondition
    {
        public string ColumnName { get; set; }

        public ConditionGroupType GroupType { get; set; }

        public ConditionType ConditionType { get; set; }

        public string Value1 { get; set; }

        public string Value2 { get; set; }

        /// <summary>
        /// These are non-nullable, so an unset date holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }

        public ConditionOccuredType OccuredType { get; set; }

        public object EnumValue { get; set; }

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds this table once on first access, even when
        /// threads race, and each list's order is the order callers receive.
        /// </summary>
        private static readonly Lazy<Dictionary<ConditionGroupType, List<ConditionType>>> conditionGroupAssosiation = new Lazy<Dictionary<ConditionGroupType, List<ConditionType>>>(() =>
        {
            var dictionary = new Dictionary<ConditionGroupType, List<ConditionType>>()
            {
                {ConditionGroupType.String,new List<ConditionType>()
                    {
                        ConditionType.BeginsWith,
                        ConditionType.Contains,
                        ConditionType.IsEqualTo,
                        ConditionType.IsNotEqualTo,
                        ConditionType.IsBlank,
                        ConditionType.IsNotBlank,
                        ConditionType.IsGreaterThan,
                        ConditionType.IsGreaterThanOrEqualTo,
                        ConditionType.IsLessThan,
                        ConditionType.IsLessThanOrEqualTo,
                        ConditionType.NotContains
                    }
                },
                {ConditionGroupType.Date,new List<ConditionType>()
                    {
                        ConditionType.IsEqualTo,
                        ConditionType.IsNotEqualTo,
                        ConditionType.IsBetween,
                        ConditionType.IsBlank,
                        ConditionType.IsNotBlank,
                        ConditionType.IsGreaterThan,
                        ConditionType.IsGreaterThanOrEqualTo,
                        ConditionType.IsLessThan,
                        ConditionType.IsLessThanOrEqualTo,
                        ConditionType.Occurred,
                        ConditionType.Never
                    }
                },
                {
                    ConditionGroupType.Enum,new List<ConditionType>()
                    {
                        ConditionType.IsEqualTo,ConditionType.IsNotEqualTo,ConditionType.IsBlank,ConditionType.IsNotBlank
                    }
                }
            };
            return dictionary;
        });

        /// <summary>
        /// For example, Enum yields IsEqualTo, IsNotEqualTo, IsBlank and IsNotBlank, while String
        /// and Date each offer eleven conditions.
        /// </summary>
        public static List<ConditionType> GetAvailableConditions(ConditionGroupType conditionGroupType)
        {
            // A group with no entry throws KeyNotFoundException, and the stored list itself is
            // returned, so a caller that changes it changes what every later call sees.
            return conditionGroupAssosiation.Value[conditionGroupType];
        }
    }
}
