/*
 * Delegate that receives scan target ids as a params array.
 */
namespace FenlaVio.Grid.Classes
{
    public delegate void ScanStartEventHandler(params int[] scanTargetList);
}
