/*
 * Base for commands that act on one remote computer. The constructor turns the Computer argument
 * into a server-side computer record, registering it first if the lookup finds nothing. OnExecute
 * asks the subclass to validate its parameters, then create a task and run it as a job. It then
 * passes the job id to JobCommand, which takes over with the same context.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GarnoTro.Localization;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;

namespace GarnoTro.Commands {
	abstract class RemoteCommand : BaseCommand {
		protected List<Computer> Computers { get; }

		protected RemoteCommand(CommandContext context) : base(context) {
			Contract.NotNull(new { context });

			var argumentComputer = Arguments[ArgumentName.Computer];
			if (string.IsNullOrEmpty(argumentComputer?.Value)) {
				throw new InvalidOperationException(Context.CmdContext.Tools.GetString(Localization.RemoteControlCommand.ComputerIsNotSpecified));
			}

			var computerName = argumentComputer.Value;
			// The name must contain a backslash so the split below yields two parts, e.g. "srv\pc"
			// gives "srv" and "pc"; any segments after the second are ignored.
			if (!computerName.Contains("\\")) {
				throw new InvalidOperationException(Context.CmdContext.Tools.GetString(Localization.RemoteControlCommand.ComputerIsIncorrect));
			}

			var computerNameParts = computerName.Split('\\');

			// проверка существования компьютера, в случае когда задано имя компьютера
			var computer = CmdContext.Proxy.Executor.Execute(s => s.GetComputer(computerNameParts[0], computerNameParts[1]));

			// An unknown computer is added under the full name and then looked up again; if the
			// second lookup still returns null, the constructor throws.
			if (computer == null) {
				CmdContext.Proxy.Executor.Execute(s => s.AddNewComputer(computerName, null, null));
				computer = CmdContext.Proxy.Executor.Execute(s => s.GetComputer(computerNameParts[0], computerNameParts[1]));
			}

			if (computer == null) {
				throw new InvalidOperationException(Context.CmdContext.Tools.GetString(Localization.RemoteControlCommand.ComputerIsIncorrect));
			}

			Computers = new List<Computer> { computer };
		}

		protected abstract Func<IEnterpriseService, Task> GetCreateTaskFunc();
		protected abstract void ValidateParameters(Executor executor);
		protected abstract Job RunTask(IEnterpriseService service, Task task);

		protected override void OnExecute() {
			Func<Job> preparation = () => {
				Job job;
				var executor = CmdContext.Proxy.Executor;

				// A Deploy is refused while any job is active: the error is logged and null is
				// returned, so no task is created.
				if (this is Deploy) {
					var jobs = executor.Execute(s => s.GetActiveJobList());

					if (jobs.Count > 0) {
						// если выполняющиеся задачи существуют - добавление задачи запрещается
						Context.CmdContext.Tools.LogError(Localization.Command.ErrorStartJob, Context.CmdContext.Tools.SkinProvider.LORDEMEXName);
						return null;
					}
				}

				ValidateParameters(executor);

				Task task = null;

				// Only unique-constraint and server faults from task creation are logged and
				// swallowed; other exceptions propagate. A null task ends the command without
				// starting a job.
				try {
					task = executor.Execute(GetCreateTaskFunc());
				}
				catch (FaultException<UniqueConstraintError> exc) {
					Context.CmdContext.Tools.LogException(exc);
				}
				catch (FaultException<ServerError> exc) {
					Context.CmdContext.Tools.LogException(exc);
				}

				if (task == null) {
					return null;
				}

				job = null;

				// Any exception from RunTask is logged and leaves job null, which makes OnExecute
				// return without calling JobCommand.
				try {
					job = executor.Execute(s => RunTask(s, task));
				}
				catch (Exception exc) {
					Context.CmdContext.Tools.LogException(exc);
				}

				return job;
			};

			var gr = preparation();
			if (gr == null) {
				return;
			}

			// The new job's id is written into the shared arguments so that JobCommand, built from
			// the same context, reads it as its Id argument.
			Context.Arguments.SetArgument(ArgumentName.Id, gr.JobId.ToString());
			new JobCommand(Context).Execute();
		}
	}
}
