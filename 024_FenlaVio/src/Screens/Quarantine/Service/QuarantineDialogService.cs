/*
 * Collects the user's restore choices for quarantined files, and confirmation of a false-detection
 * report, through modal dialogs. AskRestoreOptions shows one restore dialog per entry of
 * filesToRestore, in list order, and writes each answer into that entry's IsAddExclusions and
 * IsOverwrite. An apply-to-all answer copies the settings onto every entry not yet asked and ends
 * the loop. AskFalseDetectionDetails shows a single dialog over a view model wrapping the given
 * file. Both methods dispose each dialog once it closes and return whether the user confirmed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.Quarantine.View;
using FenlaVio.Screens.Quarantine.ViewModel;
using BranoMex.Contracts.Quarantine;

namespace FenlaVio.Screens.Quarantine.Service
{
    public class QuarantineDialogService : WindowDialogService, IQuarantineDialogService
    {
        public QuarantineDialogService(IGuiContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns false only when a dialog closes with a result other than Yes, No, OK or Ignore.
        /// That result stops the loop: entries already asked keep their answers and later entries
        /// stay untouched. An empty filesToRestore shows nothing and returns true.
        /// </summary>
        public bool AskRestoreOptions(List<QuarantineFile> quarantineFiles, List<QuarantineRestoreFile> filesToRestore)
        {
            var result = true;

            //User can give ONE action (yes or no), or choose FOR_ALL_RESTORING (with selected action). We take last, which should be action with custom setting "IsOverwrite".
            for (var mainCounter = 0; mainCounter < filesToRestore.Count; mainCounter++)
            {
                var toRestoreButtons = false;
                var fileToRestore = filesToRestore[mainCounter];

                // The quarantine entry is found by comparing its Quarantine value with the file's
                // QuarantineFile. The last argument is true when exactly one quarantine file was
                // passed.
                using (var dialog =
                    new ButtonlessDialog(
                        context =>
                            new RestoreControl(Context,
                                quarantineFiles.FirstOrDefault(entry => entry.Quarantine == fileToRestore.QuarantineFile),
                                fileToRestore, quarantineFiles.Count == 1), Context,
                        QuarantineScreen.Title))
                {
                    switch (dialog.ShowDialog())
                    {
                        case DialogResult.Yes:
                            fileToRestore.IsAddExclusions = true;
                            break;
                        case DialogResult.No:
                            fileToRestore.IsAddExclusions = false;
                            break;
                        case DialogResult.OK:
                            {
                                // IsOverwrite is read after the dialog closes and is applied to
                                // this entry and every later one. Example: with three files and OK
                                // on the second, the second and third get IsAddExclusions true and
                                // the second's IsOverwrite, while the first keeps its earlier
                                // answer.
                                var customSetting = fileToRestore.IsOverwrite;
                                for (var counter = mainCounter; counter < filesToRestore.Count; counter++)
                                {
                                    //follow recent setting for rest of files
                                    filesToRestore[counter].IsAddExclusions = true;
                                    filesToRestore[counter].IsOverwrite = customSetting;
                                }
                                toRestoreButtons = true;
                                break;
                            }
                        case DialogResult.Ignore:
                            {
                                // Works like OK, but turns exclusions off for this entry and the
                                // remaining ones.
                                var customSetting = fileToRestore.IsOverwrite;
                                for (var counter = mainCounter; counter < filesToRestore.Count; counter++)
                                {
                                    //follow recent setting for rest of files
                                    filesToRestore[counter].IsAddExclusions = false;
                                    filesToRestore[counter].IsOverwrite = customSetting;
                                }
                                toRestoreButtons = true;
                                break;
                            }
                        default:
                            result = false;
                            toRestoreButtons = true;
                            break;
                    }
                    // This flag is set by OK, by Ignore and by any unhandled result, so no further
                    // dialog follows any of them.
                    if (toRestoreButtons)
                        break;
                }
            }

            return result;
        }

        public bool AskFalseDetectionDetails(QuarantineFalseDetectedFile quarantineFalseDetectedFile)
        {
            bool result;
            using (
                var dialog =
                    new ButtonlessDialog(
                        context =>
                            new FalseDetectionControl(Context,
                                new QuarantineFalseDetectedFileViewModel(quarantineFalseDetectedFile)), Context,
                        QuarantineScreen.FalseDetectionTitle))
            {
                // Any other dialog result counts as not confirmed.
                result = dialog.ShowDialog() == DialogResult.OK;
            }
            return result;
        }
    }
}
