/*
 * Lists jobs in a paged grid placed inside the content panel. The constructor builds a
 * PagedListScreen that loads rows through GetJobList and lays out the columns from
 * GetColumnBuilders, hooks grid events, and hands the list to ScreenDispatcher for the panel. A
 * click on the hyperlink column replaces this screen with a JobViewScreen for the selected job.
 * Activation refreshes the current page, and closing releases the panel from the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.DataGrid;
using FenlaVio.Screens.List;
using FenlaVio.Localization;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens
{
  internal sealed class ManageJobsControl : Screen
  {
    /// <summary>
    /// These mirror the order of the builders returned by GetColumnBuilders: description, start
    /// time, state and the details link.
    /// </summary>
    private const int DESCRIPTION_COLUMN_INDEX = 0;
    private const int TIME_COLUMN_INDEX = 1;
    private const int STATE_COLUMN_INDEX = 2;
    private const int DETAILS_COLUMN_INDEX = 3;

    private readonly PagedListScreen<JobListItem> _jobListScreen;
    private readonly JobListItemLocalizator _localizator;

    private System.Windows.Forms.Panel _pContent;
    private DevExpress.XtraLayout.LayoutControl lc;
    private DevExpress.XtraLayout.LayoutControlGroup lcg;
    private DevExpress.XtraLayout.LayoutControlItem lci;
    private System.ComponentModel.IContainer components = null;

    public ManageJobsControl(ScreenController screenController) : base(screenController.GuiContext, screenController)
    {
      InitializeComponent();

      ScreenController = screenController;
      _localizator = new JobListItemLocalizator(GuiContext);

      // The list pulls its rows from GetJobList through GuiContext each time it refreshes, and its
      // grid columns come from GetColumnBuilders.
      _jobListScreen = new PagedListScreen<JobListItem>(GuiContext, GetJobList, Extensions.GetComparer(-1), manager => manager.BuildDefaultListScreen(ListScreen.Job, GetColumnBuilders()), null);

      // This cast requires the default list screen to be a DataGridViewScreen<JobListItem>; any
      // other type throws InvalidCastException here.
      var listScreen = (DataGridViewScreen<JobListItem>) _jobListScreen.ListScreen;
      
      listScreen.DataGridView.OptionsHint.ShowCellHints = false;
      listScreen.DataGridView.OptionsHint.ShowFooterHints = false;
      listScreen.DataGridView.OptionsHint.ShowColumnHeaderHints = false;
      listScreen.DataGridView.RowCellClick += DataGridView_RowCellClick;
      listScreen.DataGridView.ShowCustomizationForm += DataGridView_ShowCustomizationForm;

      // Registers the paged list as the panel's content; OnClose undoes this with Release on the
      // same panel and form context.
      ScreenDispatcher.GetInstance().SetScreen(_pContent, () => _jobListScreen, GuiContext.FormContext);

    }

    private void DataGridView_ShowCustomizationForm(object sender, EventArgs e)
    {
      var formConnection = (DevExpress.XtraEditors.XtraForm)((DataGridViewScreen<JobListItem>)((PagedListScreen<JobListItem>)_jobListScreen).ListScreen).DataGridView.CustomizationForm;
      formConnection.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
    }

    /// <summary>
    /// Each builder creates its column only when invoked. The field names bind to properties of the
    /// row's Item, and the time column shows values as day.month.year with a 24-hour clock.
    /// </summary>
    private Func<GridColumn>[] GetColumnBuilders()
    {
      return new Func<GridColumn>[]
      {
        () => GridExtensions.CreateGridColumn("Item.Description", GuiContext.Tools.GetString(ListScreen.Job), 80, new RepositoryItemTextEdit()
        {
          Appearance = { TextOptions = { HAlignment = DevExpress.Utils.HorzAlignment.Center } }
        }),
        () => GridExtensions.CreateGridColumn("Item.Time", GuiContext.Tools.GetString(JobListScreen.Started), 120, new RepositoryItemDateEdit()
        {
          DisplayFormat = { FormatString = "dd.MM.yyyy HH:mm:ss" }
        }, true),
        () => GridExtensions.CreateGridColumn("Item.State", GuiContext.Tools.GetString(JobListScreen.State), 60, new RepositoryItemTextEdit()
        {
          Appearance = { TextOptions = { HAlignment = DevExpress.Utils.HorzAlignment.Center } }
        }, true),
        () =>
        {
          // The empty field name binds no data, so every row shows the NullText caption as a
          // clickable link.
          string fieldName = string.Empty;
          string caption = GuiContext.Tools.GetString(JobListScreen.Details);
          int width = 80;
          RepositoryItemHyperLinkEdit repositoryItem = new RepositoryItemHyperLinkEdit()
          {
            SingleClick = true,
            NullText = GuiContext.Tools.GetString(JobListScreen.Watch),
            Appearance = { TextOptions = { HAlignment = DevExpress.Utils.HorzAlignment.Center } }
          };
          return GridExtensions.CreateGridColumn(fieldName, caption, width, repositoryItem, true);
        }
      };
    }

    /// <summary>
    /// Only the details column uses a hyperlink editor, so this branch fires for that column alone.
    /// </summary>
    private void DataGridView_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      if (e.Column.ColumnEdit is RepositoryItemHyperLinkEdit)
      {
        ViewJobDetails();
      }
    }

    /// <summary>
    /// The job is read from the grid selection rather than from the click arguments; when several
    /// rows are selected, the first one returned is opened, and with none selected nothing happens.
    /// The detail screen replaces this one in the same controller.
    /// </summary>
    private void ViewJobDetails()
    {
      JobListItem jobItem = _jobListScreen.ListScreen.Manager.GetSelectedItems().FirstOrDefault();
      if (jobItem != null)
      {
        ScreenController.Switch(() => new JobViewScreen(GuiContext, jobItem.Job, ScreenController, true));
      }
    }

    /// <summary>
    /// The current page is fetched again on every activation, so job states that changed since the
    /// last view are shown.
    /// </summary>
    protected override void OnActivate()
    {
      _jobListScreen.RefreshSelectedPageList();
    }

    /// <summary>
    /// The base close runs first, and then the panel is released from the dispatcher.
    /// </summary>
    protected override void OnClose()
    {
      base.OnClose();
      ScreenDispatcher.GetInstance().Release(_pContent, GuiContext.FormContext);
    }

    /// <summary>
    /// Wraps each job returned by the service call in a JobListItem that shares one localizator; an
    /// empty result gives an empty list.
    /// </summary>
    private List<JobListItem> GetJobList(IGuiContext context)
    {
      return context.Proxy.Executor.Execute(s => s.GetJobList())
        .Select(a => new JobListItem(_localizator, a))
        .ToList();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      _pContent = new System.Windows.Forms.Panel();
      lc = new DevExpress.XtraLayout.LayoutControl();
      lcg = new DevExpress.XtraLayout.LayoutControlGroup();
      lci = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)lc).BeginInit();
      lc.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)lcg).BeginInit();
      ((System.ComponentModel.ISupportInitialize)lci).BeginInit();
      SuspendLayout();
      // 
      // _pContent
      // 
      _pContent.BackColor = System.Drawing.Color.White;
      _pContent.Location = new System.Drawing.Point(23, 20);
      _pContent.Name = "_pContent";
      _pContent.Size = new System.Drawing.Size(878, 522);
      _pContent.TabIndex = 1;
      // 
      // lc
      // 
      lc.Controls.Add(_pContent);
      lc.Dock = System.Windows.Forms.DockStyle.Fill;
      lc.Location = new System.Drawing.Point(0, 0);
      lc.Name = "lc";
      lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(583, 336, 250, 350);
      lc.Root = lcg;
      lc.Size = new System.Drawing.Size(924, 565);
      lc.TabIndex = 3;
      lc.Text = "layoutControl1";
      // 
      // lcg
      // 
      lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      lcg.GroupBordersVisible = false;
      lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci });
      lcg.Location = new System.Drawing.Point(0, 0);
      lcg.Name = "Root";
      lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      lcg.Size = new System.Drawing.Size(924, 565);
      lcg.TextVisible = false;
      // 
      // lci
      // 
      lci.Control = _pContent;
      lci.Location = new System.Drawing.Point(0, 0);
      lci.Name = "lci";
      lci.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
      lci.Size = new System.Drawing.Size(924, 565);
      lci.TextSize = new System.Drawing.Size(0, 0);
      lci.TextVisible = false;
      // 
      // ManageJobsControl
      // 
      Appearance.BackColor = System.Drawing.Color.White;
      Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(lc);
      Name = "ManageJobsControl";
      Size = new System.Drawing.Size(924, 565);
      ((System.ComponentModel.ISupportInitialize)lc).EndInit();
      lc.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)lcg).EndInit();
      ((System.ComponentModel.ISupportInitialize)lci).EndInit();
      ResumeLayout(false);
    }
  }
}
