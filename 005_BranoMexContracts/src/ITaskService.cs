/*
 * WCF contract, inherited by IEnterpriseService, for scan, deploy and license-change tasks. A
 * Create operation returns a Task, and the matching Execute operation takes its own run arguments
 * and returns a Job, whose host jobs can be watched and stopped; AbortJobs takes no arguments. The
 * Task alias pins the name to the database entity, so a type named Task in another imported
 * namespace cannot make it ambiguous.
 */
using System.ServiceModel;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Entities.Tasks;
using Task = BranoMex.Entities.Db.System.Task;

namespace BranoMex.Contracts
{
    [ServiceContract]
    public interface ITaskService
    {        
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Task CreateScanTask(ScanTaskArguments scanTaskArguments);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Task CreateDeployTask(DeployTaskArguments deployTaskArguments);
        
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Job ExecuteScanTask(RunScanTaskArguments runScanTaskArguments);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Job ExecuteDeployTask(RunDeployTaskArguments runDeployTaskArguments);       

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Task CreateChangeLicenseTask(ChangeLicenseTaskArguments changeLicenseTaskArguments);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Job ExecuteChangeLisenseTask(RunChangeLicenseTaskArguments runChangeLicenseTaskArguments);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void StopJob(Job job);

        [OperationContract]
        HostJobProgress GetHostJobProgress(HostJob hostJob);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void StopHostJob(HostJob hostJob);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void AbortJobs();
    }
}
