/*
 * Server service that builds the data-access service when it starts, using the root-folder
 * delegate and the delete and backup flags given to its constructor. It then attaches a log output
 * so that entries dispatched through the logger are passed to that service's AddLog.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Log.Outputs;

namespace BranoMex.Dal.Service
{
    [ServiceId(ServiceId.DalManager)]
    public sealed class DalManager : BaseServerService
    {
        public IDalService DalService { get; private set; }
        private readonly Func<string> _getRootFolder;
        private readonly bool _deleteExisting;
        private readonly bool _backup;

        public DalManager(ServerTools tools, Func<string> getRootFolder, bool deleteExisting,bool backup) : base(tools)
        {
            _getRootFolder = getRootFolder;
            _deleteExisting = deleteExisting;
            _backup = backup;
        }

        protected override void OnStart()
        {
            // DalService stays null until OnStart runs; DbBackupManagementService reads it and
            // casts it to DalService, so this manager must be started first.
            DalService = new DalService(Tools, _getRootFolder,_deleteExisting, _backup);
            Tools.Logger.LogOutputDispatcher.AttachOutput(new LogOutput(DalService.AddLog));
        }
    }
}
