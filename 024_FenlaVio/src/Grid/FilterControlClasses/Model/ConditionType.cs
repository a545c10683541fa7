/*
 * Condition operators for grid filters: equality, ranges, blank tests, comparisons, text matching,
 * membership, and occurred or never.
 */
namespace FenlaVio.Grid.FilterControlClasses.Model
{
    public enum ConditionType
    {
        IsEqualTo,
        IsNotEqualTo,
        IsBetween,
        IsBlank,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsNotBlank,
        BeginsWith,
        Contains,
        IsOneOf,
        NotContains,
        Occurred,
        Never
    }
}
