using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using FenlaVio.Dialogs;
using FenlaVio.QuickCommands;
using Texts = FenlaVio.Localization.QuickCommandService;

namespace FenlaVio.Context
{
    /// <summary>
    /// Sends the quick commands through the server to the clients and shows what they answered.
    /// A client answers 0 when the command succeeded; the other codes each command knows are shown
    /// with their message, codes it does not know show nothing.
    /// </summary>
    internal sealed class QuickCommandService : IQuickCommands
    {
        private const string REFRESH_DATA = "RefreshData";

        private readonly IGuiContext _context;

        public event PropertyChangedEventHandler PropertyChanged;

        public QuickCommandService(IGuiContext context)
        {
            _context = context;
        }

        public void Update(params Computer[] computers)
        {
            Run(c => _context.Proxy.Executor.Execute(s => s.StartUpdate(c)), new Dictionary<int, Tuple<string, QuickCommandResult>>
            {
                { 1, QuickCommandHelper.CreateTuple(Texts.StartUpdateAlreadyIsUpdatingError, _context.EAMName, QuickCommandResult.Warning) },
                { 2, QuickCommandHelper.CreateTuple(Texts.StartUpdateNetworkError, _context.EAMName) }
            }, computers);
        }

        public void ChangeLicense(params Computer[] computers)
        {
            if (computers.Length == 0)
                return;

            ChangeLicenseScreen screen = null;
            using (var dialog = new ButtonlessDialog(ctx => screen = new ChangeLicenseScreen(ctx, computers.Length), _context, Localization.MenuGridViewClass.License))
            {
                if (dialog.ShowDialog(_context.Form) != DialogResult.OK || string.IsNullOrEmpty(screen?.LicenseKey))
                    return;
            }

            var licenseKey = screen.LicenseKey;
            Run(c => _context.Proxy.Executor.Execute(s => s.ChangeClientsLicense(c, licenseKey)), new Dictionary<int, Tuple<string, QuickCommandResult>>
            {
                { (int)ChangeLicenseResultEnum.Unknown, QuickCommandHelper.CreateTuple(Texts.LicenseUnknownResult) },
                { (int)ChangeLicenseResultEnum.Valid, QuickCommandHelper.CreateTuple(Texts.LicenseValidAndChanged, QuickCommandResult.Info) },
                { (int)ChangeLicenseResultEnum.Expired, QuickCommandHelper.CreateTuple(Texts.LicenseExpiredRemarkError, QuickCommandResult.Warning) },
                { (int)ChangeLicenseResultEnum.InvalidParam, QuickCommandHelper.CreateTuple(Texts.LicenseInvalidParamError) },
                { (int)ChangeLicenseResultEnum.KeyNotFound, QuickCommandHelper.CreateTuple(Texts.LicenseInvalidRemarkError) },
                { (int)ChangeLicenseResultEnum.WrongKey, QuickCommandHelper.CreateTuple(Texts.LicenseSeatsFullRemarkError, QuickCommandResult.Warning) },
                { (int)ChangeLicenseResultEnum.DbUnavailable, QuickCommandHelper.CreateTuple(Texts.LicenseDbUnavailableError) },
                { (int)ChangeLicenseResultEnum.GeneralError, QuickCommandHelper.CreateTuple(Texts.LicenseGeneralError) },
                { (int)ChangeLicenseResultEnum.MissedParam, QuickCommandHelper.CreateTuple(Texts.LicenseMissedParamError) },
                { (int)ChangeLicenseResultEnum.UnknownError, QuickCommandHelper.CreateTuple(Texts.LicenseUnknownError) },
                { (int)ChangeLicenseResultEnum.Offline, QuickCommandHelper.CreateTuple(Texts.LicenseChangedButEAMOffline, QuickCommandResult.Warning) }
            }, computers);
        }

        public void EnableProtection(params Computer[] computers)
        {
            Run(c => _context.Proxy.Executor.Execute(s => s.EnableProtectionComponents(c)), ErrorOnFailure(Texts.EnableProtectionError), computers);
        }

        public void DisconnectFromConsole(params Computer[] computers)
        {
            if (!_context.AskUserAction(Texts.DisconnectBoxQuestion, Texts.DisconnectBoxTitle, _context.EAMName))
                return;
            Run(c => _context.Proxy.Executor.Execute(s => s.DisconnectClientFromConsole(c)), ErrorOnFailure(Texts.DisconnectError), computers);
        }

        public void Uninstall(params Computer[] computers)
        {
            if (!_context.AskUserAction(Texts.UninstallBoxQuestion, Texts.UninstallBoxTitle, _context.EAMName))
                return;
            Run(c => _context.Proxy.Executor.Execute(s => s.UninstallClientRemotely(c)), ErrorOnFailure(Texts.UninstallError), computers);
        }

        public void ResetSettingsToGroupPolicy(params Computer[] computers)
        {
            Run(c => _context.Proxy.Executor.Execute(s => s.ResetClientSettingsToGroupPolicy(c)), ErrorOnFailure(Texts.ResetEAMSettingsError), computers);
        }

        private Dictionary<int, Tuple<string, QuickCommandResult>> ErrorOnFailure(LocalString message)
        {
            return new Dictionary<int, Tuple<string, QuickCommandResult>>
            {
                { 1, QuickCommandHelper.CreateTuple(message, _context.EAMName) }
            };
        }

        /// <summary>
        /// Sends the command to each computer, waits for the answers, shows them and has the grid
        /// reloaded.
        /// </summary>
        private void Run(Func<Computer, long> quickCommand, IDictionary<int, Tuple<string, QuickCommandResult>> messages, Computer[] computers)
        {
            computers = computers.Where(c => c != null).ToArray();
            if (computers.Length == 0)
                return;

            var adapter = QuickCommandResultAdapter.CreateAdapter(messages);
            quickCommand.Process(adapter, computers);
            _context.ShowResultMessages(adapter, computers);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(REFRESH_DATA));
        }
    }
}
