/*
 * Builds the detail view for one grid row: each log record behind the row is sorted by Date and
 * turned into a header/details pair, while the row's image, component and action are copied for
 * the heading. CopyToClipboard later flattens these pairs into plain text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BranoMex.Common.Extensions;
using FenlaVio.Dialogs;
using BranoMex.Entities.Db.Log;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.Localization;
using BranoMex.Contracts.Localization;
using BranoMex.Interop.ForensicsLogFolder;
using System.Windows.Forms;

namespace FenlaVio.Screens.ForensicsLogFolder
{
    public class ForensicsLogDetailsViewModel : ViewModelBase
    {
        public int GroupImage { get; }
        public string GroupComponent { get; }
        public string GroupAction { get; }

        public List<ForensicsLogDetails> ForensicsLogDetails { get; }

        public ForensicsLogDetailsViewModel(ForensicsLogItem forensicsLogItem)
        {
            GroupImage = forensicsLogItem.GroupImage;
            GroupAction = forensicsLogItem.Action;
            GroupComponent = forensicsLogItem.Component;
            // Sorting here fixes the order for both the view and the clipboard text; the header is
            // the record's date formatted by ToStringInInstalledUICultureFormat.
            ForensicsLogDetails = forensicsLogItem.ForensicsLogs.OrderBy(fl => fl.Date).Select(forensicsLog => new ForensicsLogDetails
            {
                Header = forensicsLog.Date.ToStringInInstalledUICultureFormat(),
                Details = forensicsLog.Details
            }).ToList();
        }

        public void CopyToClipboard()
        {
            var stringBuilder = new StringBuilder();

            for (var i = 0; i < ForensicsLogDetails.Count; i++)
            {
                var forensicsLogDetailses = ForensicsLogDetails[i];

                // Entries are separated by one blank line and the last gets no trailing newline;
                // two entries give "h1", "d1", "", "h2", "d2" joined by Environment.NewLine.
                if (i == ForensicsLogDetails.Count - 1)
                {
                    stringBuilder.AppendLine(forensicsLogDetailses.Header);
                    stringBuilder.Append(forensicsLogDetailses.Details);
                }
                else
                {
                    stringBuilder.AppendLine(forensicsLogDetailses.Header);
                    stringBuilder.AppendLine(forensicsLogDetailses.Details);
                    stringBuilder.AppendLine();
                }
            }

            Clipboard.SetText(stringBuilder.ToString());
        }
    }
}
