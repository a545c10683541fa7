/*
 * Phase of an update run; implicit numbering makes Started the default.
 */
namespace BranoMex.Autoupdate.Manager
{
    public enum UpdateProgressTypeArgs
    {
        Started,
        Finished,
        Progress
    }
}
