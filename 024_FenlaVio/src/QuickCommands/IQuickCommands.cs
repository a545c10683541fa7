using System.ComponentModel;
using BranoMex.Entities.Db.System;

namespace FenlaVio.QuickCommands
{
    /// <summary>
    /// Commands sent at once to the clients of the selected computers. After each command the
    /// property "RefreshData" is reported changed, so the computer grid reloads.
    /// </summary>
    public interface IQuickCommands : INotifyPropertyChanged
    {
        void Update(params Computer[] computers);
        void ChangeLicense(params Computer[] computers);
        void EnableProtection(params Computer[] computers);
        void DisconnectFromConsole(params Computer[] computers);
        void Uninstall(params Computer[] computers);
        void ResetSettingsToGroupPolicy(params Computer[] computers);
    }
}
