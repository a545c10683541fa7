/*
 * Hosts a save-capable screen above OK and Cancel buttons. The constructor sets the localized
 * title and button captions through the parent context's tools. OnLoad builds a child GuiContext
 * bound to this form, creates the screen through the factory and mounts it in the panel via
 * ScreenDispatcher. OK saves the screen, closes it and returns DialogResult.OK, while Cancel only
 * closes the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenlaVio.Controls;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using BranoMex.Contracts;
using BranoMex.Localization;

namespace FenlaVio.Dialogs
{
  /// <summary>
  /// Dialog containing Screen and OK and Cancel buttons.
  /// </summary>
  internal sealed class OkCancelDialog : BaseFormDialog
  {
    /// <summary>
    /// Stays null until OnLoad runs, and both button handlers dereference it.
    /// </summary>
    private SaveScreen _screen;
    private readonly IGuiContext _parentContext;
    private readonly Func<IGuiContext, SaveScreen> _activator;
    private readonly IApplicationTools _tools;
    private CustomButton bOk;
    private CustomButton bCancel;
    private Panel pMain;
    private LayoutControl lcMain;
    private LayoutControlGroup lcg;
    private LayoutControlItem lciMemo;
    private LayoutControlItem lciOk;
    private LayoutControlItem lciCancel;
    private IContainer components = null;

    public OkCancelDialog(Func<IGuiContext, SaveScreen> activator,
      IGuiContext context, LocalString title)
    {
      InitializeComponent();
      _parentContext = context;
      _activator = activator;
      _tools = _parentContext.Tools;
      SetTextTitle(_tools.GetString(title));
      LoadLanguage();
    }

    private void LoadLanguage()
    {
      bOk.Text = _tools.GetString(Localization.Common.Ok);
      bCancel.Text = _tools.GetString(Localization.Common.Cancel);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      var context = new GuiContext(_parentContext.Proxy, this,
        new FormContext(SynchronizationContext.Current), _parentContext.Tools);
      _screen = _activator(context);
      ScreenDispatcher.GetInstance().SetScreen(pMain, () => _screen,
        context.FormContext, true);
      SetDialogParameters(_screen);
    }

    private void BOkClick(object sender, EventArgs e)
    {
      // DialogResult becomes OK only after Save returns, so if Save throws, the screen is not
      // closed and the dialog does not end with OK.
      _screen.Save();
      _screen.Close();
      DialogResult = DialogResult.OK;
      Close();
    }

    private void BCancelClick(object sender, EventArgs e)
    {
      // Nothing is saved here. Escape reaches this handler through CancelButton, and the Cancel
      // result comes from bCancel.DialogResult.
      _screen.Close();
      Close();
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
      var resources = new ComponentResourceManager(typeof(OkCancelDialog));
      bOk = new CustomButton();
      lcMain = new LayoutControl();
      pMain = new Panel();
      bCancel = new CustomButton();
      lcg = new LayoutControlGroup();
      lciMemo = new LayoutControlItem();
      lciOk = new LayoutControlItem();
      lciCancel = new LayoutControlItem();
      ((ISupportInitialize)panelControl2).BeginInit();
      panelControl2.SuspendLayout();
      ((ISupportInitialize)lcMain).BeginInit();
      lcMain.SuspendLayout();
      ((ISupportInitialize)lcg).BeginInit();
      ((ISupportInitialize)lciMemo).BeginInit();
      ((ISupportInitialize)lciOk).BeginInit();
      ((ISupportInitialize)lciCancel).BeginInit();
      SuspendLayout();
      // 
      // panelControl2
      // 
      panelControl2.Appearance.BackColor = Color.White;
      panelControl2.Appearance.Options.UseBackColor = true;
      panelControl2.Controls.Add(lcMain);
      panelControl2.Size = new Size(509, 348);
      // 
      // bOk
      // 
      bOk.Appearance.Font = new Font("Segoe UI", 10.5f);
      bOk.Appearance.ForeColor = Color.White;
      bOk.Appearance.Options.UseFont = true;
      bOk.Appearance.Options.UseForeColor = true;
      bOk.AppearanceDisabled.ForeColor = Color.White;
      bOk.AppearanceDisabled.Options.UseForeColor = true;
      bOk.AppearanceHovered.ForeColor = Color.White;
      bOk.AppearanceHovered.Options.UseForeColor = true;
      bOk.AppearancePressed.ForeColor = Color.White;
      bOk.AppearancePressed.Options.UseForeColor = true;
      bOk.DialogResult = DialogResult.None;
      bOk.Location = new Point(196, 281);
      bOk.MaximumSize = new Size(130, 0);
      bOk.MinimumSize = new Size(130, 34);
      bOk.Name = "bOk";
      bOk.Size = new Size(130, 34);
      bOk.StyleController = lcMain;
      bOk.TabIndex = 2;
      bOk.Text = "OK";
      bOk.Click += BOkClick;
      // 
      // lcMain
      // 
      lcMain.Controls.Add(pMain);
      lcMain.Controls.Add(bCancel);
      lcMain.Controls.Add(bOk);
      lcMain.Dock = DockStyle.Fill;
      lcMain.Location = new Point(0, 0);
      lcMain.Name = "lcMain";
      lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(821, 319, 519, 563);
      lcMain.Padding = new Padding(23, 23, 20, 23);
      lcMain.Root = lcg;
      lcMain.Size = new Size(509, 348);
      lcMain.TabIndex = 5;
      lcMain.Text = "layoutControl1";
      // 
      // pMain
      // 
      pMain.Location = new Point(23, 20);
      pMain.Name = "pMain";
      pMain.Size = new Size(463, 246);
      pMain.TabIndex = 0;
      // 
      // bCancel
      // 
      bCancel.Appearance.Font = new Font("Segoe UI", 10.5f);
      bCancel.Appearance.Options.UseFont = true;
      bCancel.CustomStyle = CustomStyle.Invert;
      bCancel.DialogResult = DialogResult.Cancel;
      bCancel.Location = new Point(346, 281);
      bCancel.MaximumSize = new Size(130, 0);
      bCancel.MinimumSize = new Size(130, 34);
      bCancel.Name = "bCancel";
      bCancel.Size = new Size(130, 34);
      bCancel.StyleController = lcMain;
      bCancel.TabIndex = 4;
      bCancel.Text = "Cancel";
      bCancel.Click += BCancelClick;
      // 
      // lcg
      // 
      lcg.EnableIndentsWithoutBorders = DefaultBoolean.True;
      lcg.GroupBordersVisible = false;
      lcg.Items.AddRange(new BaseLayoutItem[] { lciMemo, lciOk, lciCancel });
      lcg.Location = new Point(0, 0);
      lcg.Name = "lcg";
      lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
      lcg.Size = new Size(509, 348);
      lcg.TextVisible = false;
      // 
      // lciMemo
      // 
      lciMemo.Control = pMain;
      lciMemo.Location = new Point(0, 0);
      lciMemo.Name = "lciMemo";
      lciMemo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      lciMemo.Size = new Size(463, 246);
      lciMemo.TextSize = new Size(0, 0);
      lciMemo.TextVisible = false;
      // 
      // lciOk
      // 
      lciOk.Control = bOk;
      lciOk.ControlAlignment = ContentAlignment.MiddleRight;
      lciOk.Location = new Point(0, 246);
      lciOk.Name = "lciOk";
      lciOk.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
      lciOk.Size = new Size(313, 59);
      lciOk.SizeConstraintsType = SizeConstraintsType.Custom;
      lciOk.TextSize = new Size(0, 0);
      lciOk.TextVisible = false;
      // 
      // lciCancel
      // 
      lciCancel.Control = bCancel;
      lciCancel.ControlAlignment = ContentAlignment.MiddleRight;
      lciCancel.ImageAlignment = ContentAlignment.MiddleRight;
      lciCancel.Location = new Point(313, 246);
      lciCancel.Name = "lciCancel";
      lciCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
      lciCancel.Size = new Size(150, 59);
      lciCancel.TextSize = new Size(0, 0);
      lciCancel.TextVisible = false;
      // 
      // OkCancelDialog
      // 
      AcceptButton = bOk;
      Appearance.BackColor = Color.LightGray;
      Appearance.Options.UseBackColor = true;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = bCancel;
      ClientSize = new Size(515, 403);
      CloseBox = true;
      Icon = (Icon)resources.GetObject("$this.Icon");
      Name = "OkCancelDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.CenterParent;
      Text = "OkCancelDialog";
      ((ISupportInitialize)panelControl2).EndInit();
      panelControl2.ResumeLayout(false);
      ((ISupportInitialize)lcMain).EndInit();
      lcMain.ResumeLayout(false);
      ((ISupportInitialize)lcg).EndInit();
      ((ISupportInitialize)lciMemo).EndInit();
      ((ISupportInitialize)lciOk).EndInit();
      ((ISupportInitialize)lciCancel).EndInit();
      ResumeLayout(false);
    }
  }
}
