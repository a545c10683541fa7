/*
 * Issue severity, from None through Normal and High to Critical.
 */
namespace FenlaVio.Grid.IssueResolver
{
    public enum IssueLevel
    {
        None,
        Normal,
        High,
        Critical
    }
}
