/*
 * Actions the updater can be asked to perform, with None as zero.
 */
namespace BranoMex.Autoupdate.Interop.Enums
{
    public enum UpdaterActionType
    {
        None = 0,
        SetParam = 1,
        StartUpdate = 2,
        DoUpdate = 3,
        DoSimpleUpdate = 4,
        CreateProductKey = 5,
        RemapProductKey = 6
    }
}
