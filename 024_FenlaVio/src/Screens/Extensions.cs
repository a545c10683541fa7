/*
 * Static helpers for the screens: ordering and equality for host-job watchers and entities,
 * recursive styling of WinForms and DevExpress control trees with GuiSettings fonts and colors,
 * and factories that build DataGridViewScreen lists over paging managers. Most service lookups are
 * returned as Func<IGuiContext, ...> and call context.Proxy.Executor only when invoked with a
 * context. RunTask chains the pieces: it creates a task, turns it into a job behind a WaitDialog,
 * and switches the screen controller to a JobViewScreen only when a job comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.DataGrid;
using FenlaVio.Screens.List;
using FenlaVio.Screens.NotificationReports.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Task = BranoMex.Entities.Db.System.Task;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraTab;

namespace FenlaVio.Screens
{
    static internal class Extensions
    {
        /// <summary>
        /// Sorts nulls first. A null watcher comes before a non-null one, then a null HostJob
        /// before a set one, and the rest go by HostJobId. For example, ids 5 and 9 give a negative
        /// result.
        /// </summary>
        public static int Compare(this HostJobWatcher x, HostJobWatcher y)
        {
            // Same reference, or both null, compares as equal.
            if (x == y) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            // Watchers sharing one HostJob (by ==), or both lacking one, tie before ids are read.
            if (x.HostJob == y.HostJob) return 0;
            if (x.HostJob == null) return -1;
            if (y.HostJob == null) return 1;

            return x.HostJob.HostJobId.CompareTo(y.HostJob.HostJobId);
        }

        /// <summary>
        /// Styles the controls depth-first. Each branch that ends in continue skips the generic
        /// HasChildren recursion at the bottom, so tab pages are walked here directly. Check edits
        /// and non-editable or popup text editors are not descended into.
        /// </summary>
        public static void ApplyControlsStyle(this Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                var tabControl = c as XtraTabControl;
                if (tabControl != null)
                {
                    foreach(XtraTabPage p in tabControl.TabPages)
                    {
                        p.Appearance.Header.SetFontAsDefault();
                        p.Controls.ApplyControlsStyle();
                    }

                    continue;
                }

                // The match is on the exact runtime class name, so a subclass with another name is
                // not caught here. A Tag of false opts the control out.
                if(c.CheckType("CheckEdit"))
                {
                    ((CheckEdit)c).Properties.AllowFocused = false;
                    continue;
                }

                // Every text editor gets the disabled colors first, even ones that stop right
                // after because they are not editable.
                var textEditor = c as TextEdit;
                if(textEditor != null)
                {
                    textEditor.ForeColor = GuiSettings.TextEditForeColor;
                    textEditor.Properties.AppearanceDisabled.ForeColor = GuiSettings.DisabledForeColor;
                    textEditor.Properties.AppearanceDisabled.BackColor = Color.White;
                    if (!textEditor.Properties.Editable)
                    {
                        continue;
                    }
                    // Read-only editors and hyperlink editors get the blue color in place of the
                    // normal text color.
                    if (textEditor.Properties.ReadOnly || textEditor is HyperLinkEdit)
                    {
                        textEditor.ForeColor = GuiSettings.BlueBorderColor;
                    }
                    // choice of directory
                    var po = textEditor as PopupBaseEdit;
                    // Popup editors assume their Properties is a RepositoryItemButtonEdit. Only
                    // button-only ones, with the text box hidden, turn blue. Editable non-popup
                    // editors fall through to the layout check and the child recursion.
                    if (po != null)
                    {
                        var properties = (RepositoryItemButtonEdit)po.Properties;
                        if (properties.TextEditStyle == TextEditStyles.HideTextEditor)
                        {
                            po.ForeColor = GuiSettings.BlueBorderColor;
                        }
                        continue;
                    }
                }

                // Only LayoutControlItem captions are recolored. The control then still falls
                // through to the child recursion below.
                if (c.CheckType("LayoutControl"))
                {
                    var lc = (LayoutControl)c;
                    foreach (var lcitem in lc.Items.OfType<LayoutControlItem>())
                    {
                        var appearance = lcitem.AppearanceItemCaption;
                        appearance.ForeColor = GuiSettings.ForeColor;
                    }
                }
                
                if (c.HasChildren)
                {
                    c.Controls.ApplyControlsStyle();                
                }
            }
        }

        /// <summary>
        /// Font and color are replaced only when the font family name differs, ignoring case. A
        /// header already in the base family keeps its own size, style and color.
        /// </summary>
        private static void SetFontAsDefault(this AppearanceObject appearance)
        {
            if(!appearance.Font.Name.Equals(GuiSettings.BaseFont.Name, StringComparison.OrdinalIgnoreCase))
            {
                appearance.Font = GuiSettings.BaseFont;
                appearance.ForeColor = GuiSettings.ForeColor;
            }
        }

        /// <summary>
        /// Tag set to false turns the type-name match off. Any other Tag, or none, lets the name
        /// decide.
        /// </summary>
        private static bool CheckType(this Control control, string typeName)
        {
            if (control.Tag is bool && (bool)control.Tag == false) return false;
            return control.GetType().Name.Equals(typeName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Deferred: the service is called, with the group that was captured, only when the
        /// returned Func runs.
        /// </summary>
        public static Func<IGuiContext, List<Computer>> GetComputers(ComputerGroup group)
        {
            return
                context => context.Proxy.Executor.Execute(s => ((IComputerInfoProvider)s).GetComputers(group));
        }

        /// <summary>
        /// computersId is enumerated when the Func runs, not when it is built, so a lazy sequence
        /// reflects its state at that moment.
        /// </summary>
        public static Func<IGuiContext, List<ReportComputer>> GetReportComputers(IEnumerable<long> computersId)
        {
            return
                context => context.Proxy.Executor.Execute(s => ((IComputerInfoProvider)s).GetReportComputersById(computersId.ToArray()));
        }

        public static Func<IGuiContext, List<User>> GetUsers(UserGroup group)
        {
            return
                context => context.Proxy.Executor.Execute(s => ((IUserInfoProvider)s).GetUsers(group));
        }

        public static Func<IGuiContext, List<UserGroup>> GetUserGroups(User user)
        {
            return
                context => context.Proxy.Executor.Execute(s => ((IUserInfoProvider)s).GetUserGroups(user));
        }

        public static DataGridViewScreen<Computer> BuildComputerListScreen(
            PagingManager<Computer> pagingManager, Func<GridColumn>[] columns = null, IEnumerable<Computer> computers = null)
        {
            // Pre-selected computers are matched against rows with CompareEntity, and checkbox
            // selection is off.
            return new DataGridViewScreen<Computer>(pagingManager, columns, ListScreen.Computer, computers, CompareEntity, false);
        }

        public static DataGridViewScreen<User> BuildUserListScreen(
            PagingManager<User> pagingManager, Func<GridColumn>[] columns)
        {
            return BuildDefaultListScreen(pagingManager, ListScreen.User, columns);
        }

        public static DataGridViewScreen<Computer> BuildDomainComputerListScreen(PagingManager<Computer> pagingManager)
        {
            // Two columns: the default item column fixed at 200 pixels, and a read-only IP column
            // of 250 pixels bound to the item's IP.
            Func<GridColumn>[] columns =
                              {
                                    () =>
                                  {
                                      GridColumn c = DataGridViewScreen<Computer>.BuildDefaultItemColumn();
                                      c.Width = 200;
                                      c.OptionsColumn.FixedWidth = true;
                                      return c;
                                  },
                                  () => new GridColumn{   Caption = "IP", 
                                                          FieldName = "Item.IP", 
                                                          Visible = true, 
                                                          Width = 250,
                                                          OptionsColumn = {AllowEdit = false}}
                              };
            // Checkbox selection is on, with no pre-selected items and no comparer, and the find
            // panel stays visible.
            var s = BuildDefaultListScreen(pagingManager, ListScreen.Computer, columns, null, null, true);
            s.DataGridView.OptionsFind.AlwaysVisible = true;
            return s;
        }

        public static DataGridViewScreen<User> BuildDomainUserListScreen(PagingManager<User> pagingManager)
        {
            DataGridViewScreen<User> s =
                BuildDefaultListScreen<User>(pagingManager, ListScreen.User, null, null, null, true);
            s.DataGridView.OptionsFind.AlwaysVisible = true;
            return s;
        }

        /// <summary>
        /// Extension form of the DataGridViewScreen constructor. Every optional argument is passed
        /// through unchanged.
        /// </summary>
        public static DataGridViewScreen<T> BuildDefaultListScreen<T>(
            this PagingManager<T> pagingManager,
            LocalString columnName,
            Func<GridColumn>[] columns = null,
            IEnumerable<T> preSelectedItems = null,
            Func<T, T, bool> comparer = null,
            bool showCheckBoxSelection = false) where T : class
        {   
            return
                new DataGridViewScreen<T>(pagingManager, columns, columnName, preSelectedItems, comparer, showCheckBoxSelection);
        }

        /// <summary>
        /// The multiplier sets the direction. With -1, ids 3 and 7 give -1 × -1 = 1, so job 7 sorts
        /// first.
        /// </summary>
        public static Func<JobListItem, JobListItem, int> GetComparer(int multiplier)
        {
            Func<JobListItem, JobListItem, int> c =
                (x, y) =>  multiplier * (x.Job.GetId().CompareTo(y.Job.GetId()));
            return c;
        }

        public static Func<T, T, int> GetComparer<T>() where T : Entity
        {
            return GetEntityComparer<T>(1);
        }

        /// <summary>
        /// Reference equality first, so two nulls are equal and one null is not. Otherwise entity
        /// Equals decides.
        /// </summary>
        private static bool CompareEntity<T>(T entity1, T entity2) where T : Entity
        {
            if (entity1 == entity2) return true;
            if (entity1 == null || entity2 == null) return false;

            return entity1.Equals(entity2);
        }

        private static Func<T, T, int> GetEntityComparer<T>(int multiplier) where T : Entity
        {
            Func<T, T, int> c =
                (x, y) => multiplier * (x.GetId().CompareTo(y.GetId()));
            return c;
        }

        /// <summary>
        /// Task creation and execution both run inside the wait dialog. If either step fails or
        /// yields null, the screen is left as it is.
        /// </summary>
        public static void RunTask(this IGuiContext context, Func<IEnterpriseService, Task> createTask,
                                            ScreenController screenController,
                                            LocalString dialogTitle,
                                            Func<Task, Job> executeTask)
        {
            Func<Job> runTask =
                () =>
                {
                    var executor = context.Proxy.Executor;
                    Task task = null;
                    try
                    {
                        // Only UniqueConstraintError and ServerError faults are caught: they are
                        // logged and shown, and task stays null. Other exceptions from creation
                        // are not caught here.
                        task = executor.Execute(createTask);
                    }
                    catch (FaultException<UniqueConstraintError> ex)
                    {
                        context.LogAndShowError(ex);
                    }
                    catch (FaultException<ServerError> ex)
                    {
                        context.LogAndShowError(ex);
                    }
                    if (task == null)
                    {
                       return null;
                    }
                    Job job = null;
                    try
                    {
                        job = executeTask(task);
                    }
                    catch (Exception ex)
                    {
                        // Failures while executing the task are shown through
                        // context.ChangeGuiControls, unlike creation faults, which are shown
                        // directly.
                        context.ChangeGuiControls(c => ((IGuiContext) c).LogAndShowError(ex), context);
                    }
                    return job;
                };
            // The manualResetEvent passed by WaitDialog is not used by this body.
            WaitDialog.Show(dialogTitle,
                manualResetEvent =>
                {
                    Job job = runTask();
                    if (job == null) return;
                    screenController.Switch(() => new JobViewScreen(context, job, screenController, false));
                },
                           context);
        }

        /// <summary>
        /// The label markup of a hyperlink to link, showing text (the link itself when text is
        /// null); a click raises the label's HyperlinkClick with link.
        /// </summary>
        public static string CreateLabelControlLink(this string link, string text = null)
        {
            // For example, "x".CreateLabelControlLink("Open") gives <href=x>Open</href>.
            return string.Format("<href={0}>{1}</href>", link, text ?? link);
        }

        /// <summary>
        /// A synchronous call that casts the executor's service to ITaskService.
        /// </summary>
        public static HostJobProgress GetProgress(this HostJob hostJob, IGuiContext context)
        {
            return
                context.Proxy.Executor.Execute(s => ((ITaskService)s).GetHostJobProgress(hostJob));
        }

        public static void SendGroupSettingsOnline(IGuiContext context, ComputerGroup group = null)
        {
            // A null group is passed to the service unchanged.
            context.Proxy.Executor.Execute(s => s.SendGroupSettingsOnline(group));
        }

        /// <summary>
        /// Deferred: the id is captured now and the host job is fetched when the Func runs.
        /// </summary>
        public static Func<IGuiContext, HostJob> GetHostJobItem(this long hostJobId)
        {
            return
                context =>
                context.Proxy.Executor.Execute(s => s.GetHostJobItem(hostJobId));
        }

        /// <summary>
        /// Works out a parent's check state from its children. A true currentValue stays true.
        /// Otherwise the result is null (indeterminate) if any item with ParentID equal to id is
        /// checked, and false if none is. For example, currentValue false with a checked child
        /// under id 4 gives null for id 4, and a null currentValue with no checked children gives
        /// false.
        /// </summary>
        public static Boolean? IsAnyChildTrue(this IEnumerable<AbstractAlertChoice> items, Int32 id, Boolean? currentValue)
        {
            if (currentValue.HasValue && currentValue.Value)
                return true;

            return items.Any(i => i.ParentID == id && i.CheckedStateIsTrue) ? (Boolean?)null : false;
        }

        /// <summary>
        /// Same three-state rule as the AbstractAlertChoice overload, applied to email event
        /// choices.
        /// </summary>
        public static Boolean? IsAnyChildTrue(this IEnumerable<ClientSettings.RepositoryEditors.ResetableEmailEventsEditor.Model.EmailEventChoice> items, Int32 id, Boolean? currentValue)
        {
            if (currentValue.HasValue && currentValue.Value)
                return true;

            return items.Any(i => i.ParentID == id && i.CheckedStateIsTrue) ? (Boolean?)null : false;
        }
    }
}
