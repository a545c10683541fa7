/*
 * Starts the WinForms GUI by applying visual styles and a registered skin, then may stop after the
 * localization file build. Otherwise it holds a single-instance lock for the whole run, sets
 * English cultures and runs the application context. Startup or run failures are logged to the
 * Windows event log and shown in an error dialog.
 */
using BranoMex.Contracts;
using BranoMex.Localization;
using BranoMex.Log;
using FenlaVio.Context;
using FenlaVio.Helpers;
using DevExpress.LookAndFeel;
using DevExpress.Mvvm;
using DevExpress.Skins;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.UserSkins;
using FenlaVio.Localization;

namespace FenlaVio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it sits ahead of all skin and form setup.
            Application.SetCompatibleTextRenderingDefault(false);

            // The skin assemblies are registered before the skin name below is resolved against
            // them.
            SkinManager.Default.RegisterAssembly(typeof(TempSkinProject).Assembly);
            SkinManager.Default.RegisterAssembly(typeof(TorteTecProject).Assembly);

            //Load the skin 
            UserLookAndFeel.Default.SkinName = SkinManager.Default.GetValidSkinName("TorteTec");
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            SkinManager.EnableFormSkins();

            // Build localization file
            if (DefaultLocalizationFileBuilder.Build("Ralnetro Enterprise Console GUI"))
                return;
            
            // The controller stays in scope until Application.Run returns, so it is disposed only
            // after the GUI closes.
            using (var controller = new SingleInstanceController("{57c8785f-cbad-4ccb-83f6-a4682dff0eac}"))
            {
                bool access = controller.GetAccess();

                //if another program instance working then terminate this one 
                if (!access) { return; }

                try
                {
                    using (var context = new FenlaVioApplicationContext("Ralnetro Enterprise Console GUI"))
                    {
                        //localization
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                        // The context constructor runs before these cultures are set, so anything
                        // it formats uses the thread's earlier culture.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                        Application.Run(context);
                    }
                }
                catch (Exception e)
                {
                    // This catch covers both the context constructor and Application.Run.
                    var exceptionMessage = ServiceContainer.Default.GetService<ILocalizationService>()
                        .GetString(Localization.Common.UnableToStartApplication, CultureInfo.InvariantCulture,
                            Environment.NewLine, e.Message);

                    var logEntry = LogEntry.Exception(() => "Ralnetro Enterprise Console GUI", e, LogEntryType.Error);
                    DefaultWindowsEventLogOutput.Log(logEntry);

                    MessageDialogHelper.Error(null, null, exceptionMessage, "Ralnetro Enterprise Console");
                }
            }
        }
    }
}
