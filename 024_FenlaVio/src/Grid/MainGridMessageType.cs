/*
 * Main grid states: loaded, reloaded, unloaded or frozen.
 */
namespace FenlaVio.Grid
{
    public enum MainGridMessageType
    {
        Loaded,
        Reloaded,
        Unloaded,
        Frozen
    }
}
