/*
 * Report record that exposes only its issue type from the friendly-properties entities.
 */
using BranoMex.Entities.FriendlyProperties;

namespace BranoMex.Reporting
{
    public interface IIssue
    {
        IssueType IssueType { get; set; }
    }
}
