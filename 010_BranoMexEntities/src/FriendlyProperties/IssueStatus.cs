/*
 * Unknown is -1 and ExpiredLicense is 0, so the following members count 1 to 6, ending with New.
 */
namespace BranoMex.Entities.FriendlyProperties
{
    public enum IssueStatus
    {
        Unknown = -1,
        ExpiredLicense = 0,
        NotManaged,
        EnableProtection,
        ScanRequired,
        NeverUpdated,
        InvalidLicense,
        New
    }
}
