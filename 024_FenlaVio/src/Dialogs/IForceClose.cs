/*
 * Contract for dialogs that can be closed on demand.
 */
namespace FenlaVio.Dialogs
{
    public interface IForceClose
    {
        void ForceClose();
    }
}
