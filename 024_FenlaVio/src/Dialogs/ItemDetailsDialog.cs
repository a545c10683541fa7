/*
 * Shows a screen inside a resizable dialog. The constructor only stores the caller's context and
 * the screen factory. When the form loads, it builds a child GuiContext bound to this form and the
 * current synchronization context. It then calls the factory with that context and mounts the
 * resulting screen in the inner panel through the shared ScreenDispatcher.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using BranoMex;

namespace FenlaVio.Dialogs
{
  internal sealed class ItemDetailsDialog : BaseFormDialog
  {
    private Screen _screen;
    private readonly IGuiContext _parentContext;
    private readonly Func<IGuiContext, Screen> _activator;
    private Panel _pMain;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private IContainer components = null;

    public ItemDetailsDialog(Func<IGuiContext, Screen> activator,
      IGuiContext context, string title)
    {
      InitializeComponent();
      _parentContext = context;
      _activator = activator;
      SetTextTitle(title);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      var context = new GuiContext(_parentContext.Proxy, this,
        new FormContext(SynchronizationContext.Current), _parentContext.Tools);
      // The factory runs once per load, after base.OnLoad, so the screen receives the dialog's own
      // context rather than the parent's.
      _screen = _activator(context);
      ScreenDispatcher.GetInstance().SetScreen(_pMain, () => _screen,
        context.FormContext, true);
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
      var resources = new ComponentResourceManager(typeof(ItemDetailsDialog));
      _pMain = new Panel();
      layoutControl1 = new LayoutControl();
      layoutControlGroup1 = new LayoutControlGroup();
      layoutControlItem1 = new LayoutControlItem();
      ((ISupportInitialize)panelControl2).BeginInit();
      panelControl2.SuspendLayout();
      ((ISupportInitialize)layoutControl1).BeginInit();
      layoutControl1.SuspendLayout();
      ((ISupportInitialize)layoutControlGroup1).BeginInit();
      ((ISupportInitialize)layoutControlItem1).BeginInit();
      SuspendLayout();
      // 
      // panelControl2
      // 
      panelControl2.Appearance.BackColor = Color.White;
      panelControl2.Appearance.Options.UseBackColor = true;
      panelControl2.Controls.Add(layoutControl1);
      panelControl2.Size = new Size(1194, 545);
      // 
      // _pMain
      // 
      _pMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      _pMain.Location = new Point(25, 22);
      _pMain.Margin = new Padding(3, 4, 3, 4);
      _pMain.Name = "_pMain";
      _pMain.Size = new Size(1144, 498);
      _pMain.TabIndex = 0;
      // 
      // layoutControl1
      // 
      layoutControl1.Controls.Add(_pMain);
      layoutControl1.Dock = DockStyle.Fill;
      layoutControl1.Location = new Point(0, 0);
      layoutControl1.Name = "layoutControl1";
      layoutControl1.Root = layoutControlGroup1;
      layoutControl1.Size = new Size(1194, 545);
      layoutControl1.TabIndex = 1;
      layoutControl1.Text = "layoutControl1";
      // 
      // layoutControlGroup1
      // 
      layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
      layoutControlGroup1.GroupBordersVisible = false;
      layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
      layoutControlGroup1.Location = new Point(0, 0);
      layoutControlGroup1.Name = "layoutControlGroup1";
      layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
      layoutControlGroup1.Size = new Size(1194, 545);
      layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      layoutControlItem1.Control = _pMain;
      layoutControlItem1.Location = new Point(0, 0);
      layoutControlItem1.Name = "layoutControlItem1";
      layoutControlItem1.Size = new Size(1148, 502);
      layoutControlItem1.TextSize = new Size(0, 0);
      layoutControlItem1.TextVisible = false;
      // 
      // ItemDetailsDialog
      // 
      Appearance.BackColor = Color.LightGray;
      Appearance.Options.UseBackColor = true;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(1200, 600);
      Icon = (Icon)resources.GetObject("$this.Icon");
      IsResizable = true;
      Margin = new Padding(3, 5, 3, 5);
      MaximizeBox = true;
      Name = "ItemDetailsDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Show;
      StartPosition = FormStartPosition.CenterParent;
      Text = "";
      ((ISupportInitialize)panelControl2).EndInit();
      panelControl2.ResumeLayout(false);
      ((ISupportInitialize)layoutControl1).EndInit();
      layoutControl1.ResumeLayout(false);
      ((ISupportInitialize)layoutControlGroup1).EndInit();
      ((ISupportInitialize)layoutControlItem1).EndInit();
      ResumeLayout(false);
    }
  }
}
