/*
 * Starts the command-line client: Main builds the application tools with a shutdown handle, wraps
 * them in a CmdContext and passes the raw arguments through ExecuteCommand to the command
 * dispatcher. The handle is signalled once execution ends, whether it succeeded or threw, and the
 * exit code is 0 or -1.
 */
using System;
using System.Threading;
using BranoMex.Contracts;
using BranoMex.Localization;
using GarnoTro.Commands;
using GarnoTro.Context;
using GarnoTro.Localization;

namespace GarnoTro {


	/// <summary>
	/// Adds a skin source to the base tools; SkinProvider is fixed to an IniSkin in the constructor
	/// and its setter is private.
	/// </summary>
	public class CmdTools : BranoMex.Contracts.ApplicationTools, ISkinProvider {


		public ISkin SkinProvider { get; private set; }


		public CmdTools(WaitHandle shutdownHandle, string applicationName)
			: base(shutdownHandle, applicationName) {
			SkinProvider = new IniSkin();
		}
	}


	static class Program {

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static int Main(string[] args) {
		
			if (args == null) {
				return -1;
			}

			// If Build returns true, Main returns 0 at once, before any tools exist or any command
			// runs.
			if (DefaultLocalizationFileBuilder.Build("Ralnetro Enterprise Console CMD")) {
				return 0;
			}

			var shutdownHandle = new ManualResetEvent(false);
			var tools = new CmdTools(shutdownHandle, "Ralnetro Enterprise Console CMD");

			var context = new CmdContext(tools);

			try {

				ExecuteCommand(context, args);

			} catch (Exception ex) {
				context.Tools.LogException(ex);				
				Console.WriteLine(ex);
				return -1;
			} finally {
				// Runs on both paths, after the catch has logged and printed the error.
				shutdownHandle.Set();
			}
			return 0;
		}

		/// <summary>
		/// Exceptions from the commands are logged as fatal and rethrown, so Main returns -1
		/// for them.
		/// </summary>
		static void ExecuteCommand(CmdContext context, string[] args) {

			try {
				context.Tools.LogInfo(Cmd.ToolStared);
				var commands = new Commands.Commands(context);
				commands.Execute(args);
			} catch (Exception ex) {
				context.Tools.LogFatalException(ex);
				throw;
			}
		}

	}
}
