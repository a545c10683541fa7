/*
 * Adds a read-write first-start-after-update flag to the update settings.
 */
using BranoMex.Autoupdate.Service;

namespace FenlaVio.Context
{
    public interface IGuiUpdateSettings : IUpdateSettings
    {
        bool FirstStartAfterUpdate { get; set; }
    }
}
