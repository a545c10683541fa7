/*
 * For each operation, supplies the fixed, ordered list of its steps, and for each step the lambda
 * expression that refers to it. A private Container, obtained once through
 * Singleton<Container>.Instance, fills both maps in its constructor, and the static methods only
 * read them afterwards. Step lists are keyed by Operation.OperationId. Expressions are keyed by
 * the step value their lambda returns when compiled and run.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities
{
	public static class OperationStepContainer
	{
		/// <summary>
		/// Every static call goes through this one Container, so the maps are built once and then
		/// shared.
		/// </summary>
		private static readonly Container instance = Singleton<Container>.Instance;

		public static List<OperationStep> GetOperationSteps(Operation operation)
		{
			return instance.GetOperationStepsList(operation);
		}

		public static Expression<Func<OperationStep>> GetOperationStepNameExpression(OperationStep step)
		{
			return instance.GetOperationStepExpression(step);
		}

		private sealed class Container
		{
			/// <summary>
			/// OperationId to the steps of that operation, in the order they were listed.
			/// </summary>
			private readonly Dictionary<long, List<OperationStep>> _steps;
			/// <summary>
			/// Step value to the member-access lambda that yields it.
			/// </summary>
			private readonly Dictionary<OperationStep, Expression<Func<OperationStep>>> _stepNames;

			/// <summary>
			/// Registers five operations: 4 steps each for Scan, Uninstall, Update and
			/// ChangeLicense and 17 for Deploy, 33 expressions in all. Both maps use
			/// Dictionary.Add, so a repeated operation id or step value throws ArgumentException
			/// and stops construction.
			/// </summary>
			public Container()
			{
				_steps = new Dictionary<long, List<OperationStep>>();
				_stepNames = new Dictionary<OperationStep, Expression<Func<OperationStep>>>();

				InitializeScanSteps();
				InitializeDeploySteps();
				InitializeUninstallSteps();
				InitializeUpdateSteps();
				InitializeChangeLicenseSteps();
			}

			private void InitializeUninstallSteps()
			{
				// The order written here is the order GetOperationSteps returns.
				var steps = new List<OperationStep>
				{
					OperationStep.Uninstall.WMILogin,
					OperationStep.Uninstall.CheckForInstalledService,
					OperationStep.Uninstall.CallUninstall,
					OperationStep.Uninstall.WaitForServiceBeenUninstalled
				};

				_steps.Add(Operation.Uninstall.OperationId, steps);

				// Each listed step also gets its expression; a step left out of these calls has
				// none.
				AddOperationStepName(() => OperationStep.Uninstall.WMILogin);
				AddOperationStepName(() => OperationStep.Uninstall.CheckForInstalledService);
				AddOperationStepName(() => OperationStep.Uninstall.CallUninstall);
				AddOperationStepName(() => OperationStep.Uninstall.WaitForServiceBeenUninstalled);
			}

			private void InitializeUpdateSteps()
			{
				var steps = new List<OperationStep>
				{
					OperationStep.Update.StartOperation,
					OperationStep.Update.LoadUpdateLibrary,
					OperationStep.Update.RunUpdate,
					OperationStep.Update.StopUpdate
				};

				_steps.Add(Operation.Update.OperationId, steps);

				// The same four steps as the list above, one expression per step.
				AddOperationStepName(() => OperationStep.Update.StartOperation);
				AddOperationStepName(() => OperationStep.Update.LoadUpdateLibrary);
				AddOperationStepName(() => OperationStep.Update.RunUpdate);
				AddOperationStepName(() => OperationStep.Update.StopUpdate);
			}

			private void InitializeChangeLicenseSteps()
			{
				var steps = new List<OperationStep>
				{
					OperationStep.ChangeLicense.StartOperation,
					OperationStep.ChangeLicense.CheckComputerConnected,
					OperationStep.ChangeLicense.ChangeCurrentLicense,
					OperationStep.ChangeLicense.FinishOperation
				};

				_steps.Add(Operation.ChangeLicense.OperationId, steps);

				AddOperationStepName(() => OperationStep.ChangeLicense.StartOperation);
				AddOperationStepName(() => OperationStep.ChangeLicense.CheckComputerConnected);
				AddOperationStepName(() => OperationStep.ChangeLicense.ChangeCurrentLicense);
				AddOperationStepName(() => OperationStep.ChangeLicense.FinishOperation);
			}

			/// <summary>
			/// Scan is registered first, but the order of the Initialize calls affects nothing
			/// except which duplicate, if any, throws first.
			/// </summary>
			private void InitializeScanSteps()
			{
				var steps = new List<OperationStep>
				{
					OperationStep.Scan.StartOperation,
					OperationStep.Scan.SendScanMessage,
					OperationStep.Scan.WaitScanMessages,
					OperationStep.Scan.SendEAMInfoRequest
				};

				_steps.Add(Operation.Scan.OperationId, steps);

				AddOperationStepName(() => OperationStep.Scan.StartOperation);
				AddOperationStepName(() => OperationStep.Scan.SendScanMessage);
				AddOperationStepName(() => OperationStep.Scan.WaitScanMessages);
				AddOperationStepName(() => OperationStep.Scan.SendEAMInfoRequest);
			}

			private void InitializeDeploySteps()
			{
				var steps = new List<OperationStep>
				{
					OperationStep.Deploy.CheckComputerConnected,
					OperationStep.Deploy.WMILogin,
					OperationStep.Deploy.CheckPrerequisites,
					OperationStep.Deploy.SetMsiAlwaysElevated,
					OperationStep.Deploy.CreateFolder,
					OperationStep.Deploy.HideFolder,
					OperationStep.Deploy.ShareFolder,
					OperationStep.Deploy.CopyPackage,
					OperationStep.Deploy.CopyFile,
					OperationStep.Deploy.InstallAntimalware,
					OperationStep.Deploy.DisconnectAntimalware,
					OperationStep.Deploy.ConnectCommService,
					OperationStep.Deploy.CheckComserviceStatus,
					OperationStep.Deploy.DeleteShare,
					OperationStep.Deploy.DeleteFolder,
					OperationStep.Deploy.UnSetMsiAlwaysElevated,
					OperationStep.Deploy.WaitAntimalwareConnected
				};

				_steps.Add(Operation.Deploy.OperationId, steps);

				// All 17 Deploy steps are registered here, matching the list entry for entry.
				AddOperationStepName(() => OperationStep.Deploy.CheckComputerConnected);
				AddOperationStepName(() => OperationStep.Deploy.WMILogin);
				AddOperationStepName(() => OperationStep.Deploy.CheckPrerequisites);
				AddOperationStepName(() => OperationStep.Deploy.SetMsiAlwaysElevated);
				AddOperationStepName(() => OperationStep.Deploy.CreateFolder);
				AddOperationStepName(() => OperationStep.Deploy.HideFolder);
				AddOperationStepName(() => OperationStep.Deploy.ShareFolder);
				AddOperationStepName(() => OperationStep.Deploy.CopyPackage);
				AddOperationStepName(() => OperationStep.Deploy.CopyFile);
				AddOperationStepName(() => OperationStep.Deploy.InstallAntimalware);
				AddOperationStepName(() => OperationStep.Deploy.DisconnectAntimalware);
				AddOperationStepName(() => OperationStep.Deploy.ConnectCommService);
				AddOperationStepName(() => OperationStep.Deploy.CheckComserviceStatus);
				AddOperationStepName(() => OperationStep.Deploy.DeleteShare);
				AddOperationStepName(() => OperationStep.Deploy.DeleteFolder);
				AddOperationStepName(() => OperationStep.Deploy.UnSetMsiAlwaysElevated);
				AddOperationStepName(() => OperationStep.Deploy.WaitAntimalwareConnected);
			}

			/// <summary>
			/// Compiles and runs the lambda once to get the step value used as the key, and keeps
			/// the uncompiled tree as the value. A step registered twice, or equal to another step
			/// by OperationStep's equality, makes Add throw.
			/// </summary>
			private void AddOperationStepName(Expression<Func<OperationStep>> stepExpression)
			{
				_stepNames.Add(stepExpression.Compile().Invoke(), stepExpression);
			}

			/// <summary>
			/// Returns the stored list itself, so every caller shares one instance and must not
			/// modify it; an id not registered above throws KeyNotFoundException.
			/// </summary>
			internal List<OperationStep> GetOperationStepsList(Operation operation)
			{
				return _steps[operation.OperationId];
			}

			/// <summary>
			/// GetValue is handed a factory that yields null, the result for a step that has no
			/// stored expression.
			/// </summary>
			internal Expression<Func<OperationStep>> GetOperationStepExpression(OperationStep step)
			{
				return _stepNames.GetValue(step, () => null);
			}
		}
	}
}
