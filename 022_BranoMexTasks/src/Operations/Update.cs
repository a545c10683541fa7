/*
 * Defines an update operation as four named steps run by the InteropUpdateProcess base.
 * StartOperation reads the task's stored arguments from the data access service, converts the help
 * and language flags to booleans, and stores an immutable UpdateOperationArguments in context.Data
 * under the base class's key for later steps to read. Any failure while reading arguments is
 * logged and turned into a step error instead of propagating.
 */
using BranoMex.Common;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Server;
using BranoMex.Server.Localization;

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoMex.Server.Tasks.Operations
{
	internal sealed class Update : InteropUpdateProcess
	{
		#region Constructors

		public Update()
			: base(GetStepDefinitions())
		{
		}

		#endregion

		#region Methods

		private static Dictionary<OperationStep, OperationStepDefinition> GetStepDefinitions()
		{
			var stepDefinitions = new Dictionary<OperationStep, OperationStepDefinition> {
				{OperationStep.Update.StartOperation, new OperationStepDefinition(StartOperation)},
				{OperationStep.Update.LoadUpdateLibrary, new OperationStepDefinition(LoadUpdateLibrary)},
				{OperationStep.Update.RunUpdate, new OperationStepDefinition(RunUpdate)},
				{OperationStep.Update.StopUpdate, new OperationStepDefinition(StopUpdate)},
			};
			return stepDefinitions;
		}

		private static OperationStepResult StartOperation(HostJobExecutionContext context)
		{
			// Wrapping context in an anonymous object lets the check report the argument by its
			// property name.
			Contract.NotNull(new { context });
			var environment = context.Environment;
			try {
				var task = context.Job.GetTask(context.Environment);
				var dbArgs = environment.DalService.GetTaskArguments(task);
				
				// dbArgs is indexed by each argument's OperationArgumentId, and the stored values
				// go through Convert.ToBoolean.
				var updateHelp = Convert.ToBoolean(dbArgs[OperationArgument.Update.Help.OperationArgumentId].Value);
				var updateLangs = Convert.ToBoolean(dbArgs[OperationArgument.Update.Languages.OperationArgumentId].Value);
				var updateUrl = dbArgs[OperationArgument.Update.Url.OperationArgumentId].Value;

				UpdateOperationArguments opArgs = new UpdateOperationArguments(updateUrl, updateHelp, updateLangs);
				context.Data.SetData(InteropUpdateProcess.UpdateOperationArguments, opArgs);
			} catch (Exception exc) {
				// Any exception while reading or converting the arguments, such as a missing entry
				// or an unconvertible flag, is logged with InitializeError and returned as a step
				// error.
				environment.Tools.LogException(context.HostJob, exc, ScanTask.InitializeError, context.HostJob.HostJobId);
				return Extensions.GetStepError(context, ScanTask.InitializeError, context.HostJob.HostJobId);
			}
			return OperationStepResult.Completed();
		}

		#endregion
	}

	/// <summary>
	/// Represents the options of the Update Operation
	/// </summary>
	[ImmutableObject(true)]
	public sealed class UpdateOperationArguments
	{
		/// <summary>
		/// The empty-string initializer is always overwritten by the constructor, so UpdateUrl
		/// holds exactly the url passed in, null included.
		/// </summary>
		public readonly string UpdateUrl = string.Empty;
		public readonly bool UpdateHelp;
		public readonly bool UpdateLangs;

		public UpdateOperationArguments(string url, bool help, bool langs)
		{
			UpdateUrl = url;
			UpdateHelp = help;
			UpdateLangs = langs;
		}
	}
}
