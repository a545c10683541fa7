/*
 * Turns forensic log records into one grid row each, built either from a single ungrouped record
 * or from a whole group of records sharing a group id. Both constructors cast the stored component
 * and action numbers to the interop enums and pass the enum names as keys to the grid localizer to
 * get display text. The row keeps its records in ForensicsLogs so the details view can list every
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.Localization;
using DevExpress.Mvvm;
using ForensicsAction = BranoMex.Interop.ForensicsLogFolder.ForensicsAction;
using ForensicsComponent = BranoMex.Interop.ForensicsLogFolder.ForensicsComponent;

namespace FenlaVio.Screens.ForensicsLogFolder
{
    public class ForensicsLogItem : ViewModelBase
    {
        public int GroupImage { get; }
        public string ComputerName { get; }
        public DateTime? Date { get; }
        public string Component { get; }
        public string Action { get; }
        public string Details { get; }
        public List<ForensicsLog> ForensicsLogs { get; }

        /// <summary>
        /// The lone record is wrapped in a one-element list so the details view can show it like a
        /// group.
        /// </summary>
        public ForensicsLogItem(IGridLocalizer gridLocalizer, ForensicsLog forensicsLog)
        {
            ForensicsLogs = new List<ForensicsLog>{forensicsLog};
            var groupComponent = (ForensicsComponent)forensicsLog.GroupComponent;
            // GroupAction takes precedence; the record's own Action is used only when GroupAction
            // is null.
            var action = (ForensicsAction)(forensicsLog.GroupAction ?? forensicsLog.Action);

            GroupImage = forensicsLog.GroupImage;
            ComputerName = forensicsLog.Computer.HostName;
            Date = forensicsLog.Date;
            Component = gridLocalizer.GetLocalizedString(typeof(BranoMex.Interop.Localization.ForensicsComponent), groupComponent.ToString());
            Action = gridLocalizer.GetLocalizedString(typeof(BranoMex.Interop.Localization.ForensicsAction), action.ToString());
            Details = forensicsLog.Details;
        }

        public ForensicsLogItem(IGridLocalizer gridLocalizer, IEnumerable<ForensicsLog> groupedForensicsLogs)
        {
            ForensicsLogs = groupedForensicsLogs.ToList();
            // The group must hold at least one record, since First throws on an empty sequence;
            // this first record supplies every displayed field.
            var firstForensicsLog = ForensicsLogs.First();
            var groupComponent = (ForensicsComponent)firstForensicsLog.GroupComponent;
            var action = (ForensicsAction)(firstForensicsLog.GroupAction ?? firstForensicsLog.Action);

            GroupImage = firstForensicsLog.GroupImage;
            ComputerName = firstForensicsLog.Computer.HostName;
            Date = firstForensicsLog.Date;
            Component = gridLocalizer.GetLocalizedString(typeof(BranoMex.Interop.Localization.ForensicsComponent), groupComponent.ToString());
            Action = gridLocalizer.GetLocalizedString(typeof(BranoMex.Interop.Localization.ForensicsAction), action.ToString());
            Details = firstForensicsLog.Details;

            // Only grouped TraceRemover rows append the first record's user name to the component
            // text, as the localized component, a space, then the name.
            if (groupComponent == ForensicsComponent.TraceRemover)
            {
                Component = Component + string.Format(" {0}", firstForensicsLog.UserName);
            }
        }
    }
}
