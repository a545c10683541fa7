/*
 * Kinds of action job, with explicit values 0, 1 and 2.
 */
namespace BranoMex.Contracts.Server.JsonReporting
{
    public enum ActionJobType
    {
        ChangeLicense = 0,

        Deployment = 1,

        Scan = 2
    }
}
