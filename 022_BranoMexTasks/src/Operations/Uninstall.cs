/*
 * Defines a remote uninstall operation as four named steps that the OperationDefinition base runs
 * against a shared HostJobExecutionContext. The WMI login step connects to the target computer and
 * stores the connection in context.Data under the WMIProvider key. Later steps read it back
 * through GetProvider, so they rely on login having stored it first. Service presence is checked
 * with a WMI query on the service name, with trace log entries along the way, and the final step
 * polls until the service is gone or the checks run out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;

using BranoMex.Server.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using BranoMex.Log;

using BranoMex.WMI.Win32Classes;
using BranoMex.WMI;

namespace BranoMex.Server.Tasks.Operations
{
	internal sealed class Uninstall : OperationDefinition
	{
		#region Constants

		const string ServiceName = "a2AntiMalware";
		/// <summary>
		/// Key under which the connected WMI provider is kept in context.Data between steps.
		/// </summary>
		const string WMIProvider = "WMIProvider";

		#endregion

		#region Constructors

		public Uninstall()
			: base(GetStepDefinitions())
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Maps each uninstall step identifier to the static method that performs it; every method
		/// takes the context and returns an OperationStepResult.
		/// </summary>
		private static Dictionary<OperationStep, OperationStepDefinition> GetStepDefinitions()
		{
			var stepDefinitions = new Dictionary<OperationStep, OperationStepDefinition> {
				{OperationStep.Uninstall.WMILogin, new OperationStepDefinition(WMILogin)},
				{OperationStep.Uninstall.CheckForInstalledService, new OperationStepDefinition(CheckServiceInstalled)},
				{OperationStep.Uninstall.CallUninstall, new OperationStepDefinition(RunUninstaller)},
				{OperationStep.Uninstall.WaitForServiceBeenUninstalled, new OperationStepDefinition(CheckServiceBeenUninstalled)},
			};

			return stepDefinitions;
		}

		private static OperationStepResult WMILogin(HostJobExecutionContext context)
		{
			var environment = context.Environment;

			// Logs the target computer and the Windows account of the running process before any
			// connection attempt, so a failed login can be traced to the identity involved.
			environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.Connecting, 
				context.HostJob.HostJobId, context.Computer, GetCurrentWindowsIdentityName());

			// connect to remote computer via WMI
			WMIManagementScopeProvider wmiProvider;
			try {
				wmiProvider = new WMIManagementScopeProvider(context.Computer, context.HostJob, context.NetworkIdentification, environment.Tools);
				wmiProvider.Connect();
			} catch (ManagementException me) {
				environment.Tools.LogException(context.HostJob, me, DeployTask.WrongOptions, context.HostJob.HostJobId);
				return Extensions.GetStepError(context, DeployTask.WrongOptions, context.HostJob.HostJobId);
			} catch (UnauthorizedAccessException uae) {
				environment.Tools.LogException(context.HostJob, uae, DeployTask.AccessDenied, context.HostJob.HostJobId);
				return Extensions.GetStepError(context, DeployTask.AccessDenied, context.HostJob.HostJobId);
			} catch (COMException ce) {
				switch (ce.ErrorCode) {
					case unchecked((int)0x800706BA):	//RPC_S_SERVER_UNAVAILABLE
						environment.Tools.LogException(context.HostJob, ce, DeployTask.RemoteComputerDoesNotRespond, context.HostJob.HostJobId);
						return Extensions.GetStepError(context, DeployTask.RemoteComputerDoesNotRespond, context.HostJob.HostJobId);
					default:
						// COM errors other than the unavailable-server code are rethrown with
						// their original stack instead of becoming a step error.
						throw;
				}
			}
			// The provider is stored only after Connect succeeds; every failure path above returns
			// or throws before this point.
			context.Data.SetData(WMIProvider, wmiProvider);
			return OperationStepResult.Completed();
		}

		private static OperationStepResult CheckServiceInstalled(HostJobExecutionContext context)
		{
			bool installed = IsA2ServiceInstalled(context.HostJob, context.Environment, GetProvider(context));
			return OperationStepResult.Completed();
		}

		/// <summary>
		/// Polls once a second while the service is still present, for at most about 60 checks; it
		/// reports an error if the service is still present.
		/// </summary>
		private static OperationStepResult CheckServiceBeenUninstalled(HostJobExecutionContext context)
		{
			int i = 0;

			bool found;
			// found is assigned before the count test, so when the service is gone the && stops
			// before incrementing and the loop exits with no sleep; when the 60th check still
			// finds it, ++i reaches 60 and the loop ends with found true.
			while ((found = IsA2ServiceInstalled(context.HostJob, context.Environment, GetProvider(context))) && (++i < 60)) {
				Thread.Sleep(new TimeSpan(0, 0, 0, 1));
			}
			
			if (found) {
				// The error reuses the ServiceInstalled message filled with the service name and
				// the localized "already" text.
				return Extensions.GetStepError(context, DeployTask.ServiceInstalled, context.HostJob.HostJobId, ServiceName, context.Environment.Tools.GetString(DeployTask.Already));
			}
			return OperationStepResult.Completed();
		}

		private static OperationStepResult RunUninstaller(HostJobExecutionContext context)
		{
			return OperationStepResult.Completed();
		}

		private static bool IsA2ServiceInstalled(HostJob hostJob, Contracts.Server.Services.IServerEnvironment environment, WMIManagementScopeProvider provider)
		{
			// The filter is built with string.Format from ServiceName, and the factory lambda
			// creates a Win32Service bound to the same provider for each result; only the first
			// match is used.
			var services = provider.Find(
				string.Format("Name LIKE '{0}'", ServiceName),
				() => new Win32Service(provider)
			);
			var a2Service = services.FirstOrDefault();

			var not = environment.Tools.GetString(DeployTask.Not);
			var already = environment.Tools.GetString(DeployTask.Already);

			// Trace entries choose between the localized "not" and "already" words instead of
			// building separate messages.
			environment.Tools.Log(hostJob, LogEntryType.Trace, DeployTask.ServiceInstalled, hostJob.HostJobId, ServiceName, a2Service == null ? not : already);
			if (a2Service != null) {
				environment.Tools.Log(hostJob, LogEntryType.Trace, DeployTask.ServiceRunning, hostJob.HostJobId, ServiceName, a2Service.Started.Value ? not : already);
			}

			return a2Service != null;
		}

		private static string GetCurrentWindowsIdentityName()
		{
			var id = WindowsIdentity.GetCurrent();
			// A null identity yields an empty name, so the connecting log entry still formats.
			return id == null ? string.Empty : id.Name;
		}

		private static WMIManagementScopeProvider GetProvider(HostJobExecutionContext context)
		{
			return context.Data.GetData<WMIManagementScopeProvider>(WMIProvider);
		}

		#endregion
	}
}
