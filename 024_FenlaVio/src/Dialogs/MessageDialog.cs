/*
 * Shows a message with an optional image and two buttons whose captions and results come from
 * DialogResult values. The constructor starts with OK and Cancel; SetButtons can relabel them
 * later, and HideCancelButton removes Cancel from the layout. Captions come from the context's
 * tools when present, otherwise from English literals. ShowDialog(Control) chooses where the
 * dialog appears: screen centre with no owner, otherwise the owning form, where OnShown places it
 * by hand. OnLoad sizes the client area from the layout root.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Contracts;
using FenlaVio.Context;
using FenlaVio.Localization;

namespace FenlaVio.Dialogs
{
    internal sealed class MessageDialog : BaseFormDialog
    {
        private readonly IApplicationTools _tools;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcg;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraEditors.PictureEdit peImage;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciLabel;
        private DevExpress.XtraLayout.LayoutControlItem lciPicture;
        public Controls.CustomButton ButtonOk;
        public Controls.CustomButton ButtonCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public Image Image
        {
            get { return peImage.Image; }
            set { peImage.Image = value; }
        }

        private IContainer components = null;

        public MessageDialog(IGuiContext context, string message, string title)
        {
            InitializeComponent();
            // A null context leaves _tools null, so every caption from GetCaption falls back to
            // its literal text.
            _tools = context?.Tools;
            lblMessage.Text = message;
            SetTextTitle(title);
            SetButtons(DialogResult.OK, DialogResult.Cancel);
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The width follows the layout root, and the height adds 50 to it; a 476x172 root
            // gives a 476x222 client area.
            ClientSize = new Size(lcMain.Root.Size.Width, lcMain.Root.Size.Height + 50);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Only the owner path of ShowDialog(Control) sets both an Owner and CenterParent, so
            // every other way of showing keeps its default placement.
            if (Owner == null || StartPosition != FormStartPosition.CenterParent)
                return;

            // Integer halves: an owner at (100,200) sized 800x600 has centre (500,500), and a
            // 480x260 dialog then moves to (260,370).
            Point parentCentre = new Point(Owner.Left + (Owner.Width / 2),
                Owner.Top + (Owner.Height / 2));
            Point offset = new Point(Width / 2, Height / 2);
            Point newLocation = new Point(parentCentre.X - offset.X, parentCentre.Y - offset.Y);

            Location = newLocation;
        }

        public void SetButtons(DialogResult drOk, DialogResult drCancel)
        {
            ButtonOk.Text = GetCaption(drOk);
            // Setting the button's DialogResult makes a click return that value from ShowDialog.
            ButtonOk.DialogResult = drOk;

            ButtonCancel.Text = GetCaption(drCancel);
            ButtonCancel.DialogResult = drCancel;
        }

        public void HideCancelButton()
        {
            // Only the layout item is hidden; CancelButton still refers to ButtonCancel.
            lciCancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Any value other than the five handled ones, such as None or Abort, throws, so SetButtons
        /// accepts only these.
        /// </summary>
        private string GetCaption(DialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case DialogResult.OK:
                    return _tools?.GetString(Common.Ok) ?? "Ok";
                case DialogResult.Cancel:
                    return _tools?.GetString(Common.Cancel) ?? "Cancel";
                case DialogResult.Yes:
                    return _tools?.GetString(Common.Yes) ?? "Yes";
                case DialogResult.No:
                    return _tools?.GetString(Common.No) ?? "No";
                case DialogResult.Retry:
                    return _tools?.GetString(Common.Retry) ?? "Retry";
                default:
                    throw new ArgumentOutOfRangeException(nameof(dialogResult), dialogResult, null);
            }
        }

        private void BOkClick(object sender, EventArgs e)
        {
            Close();
        }

        private void BCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        public DialogResult ShowDialog(Control owner)
        {
            if (owner == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
                return ShowDialog();
            }

            // Uses the form containing the control, which OnShown reads to find the centre.
            Owner = owner.FindForm();
            StartPosition = FormStartPosition.CenterParent;
            return base.ShowDialog(owner.FindForm());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ButtonOk = new Controls.CustomButton();
            lcMain = new DevExpress.XtraLayout.LayoutControl();
            peImage = new DevExpress.XtraEditors.PictureEdit();
            lblMessage = new DevExpress.XtraEditors.LabelControl();
            ButtonCancel = new Controls.CustomButton();
            lcg = new DevExpress.XtraLayout.LayoutControlGroup();
            lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            lciLabel = new DevExpress.XtraLayout.LayoutControlItem();
            lciPicture = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lcMain)).BeginInit();
            lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(peImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciOk)).BeginInit();
            SuspendLayout();
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.Controls.Add(lcMain);
            panelControl2.Size = new System.Drawing.Size(694, 445);
            // 
            // ButtonOk
            // 
            ButtonOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            ButtonOk.Appearance.ForeColor = System.Drawing.Color.White;
            ButtonOk.Appearance.Options.UseFont = true;
            ButtonOk.Appearance.Options.UseForeColor = true;
            ButtonOk.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            ButtonOk.AppearanceDisabled.Options.UseForeColor = true;
            ButtonOk.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            ButtonOk.AppearanceHovered.Options.UseForeColor = true;
            ButtonOk.AppearancePressed.ForeColor = System.Drawing.Color.White;
            ButtonOk.AppearancePressed.Options.UseForeColor = true;
            ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonOk.Location = new System.Drawing.Point(163, 105);
            ButtonOk.MaximumSize = new System.Drawing.Size(130, 0);
            ButtonOk.MinimumSize = new System.Drawing.Size(130, 34);
            ButtonOk.Name = "ButtonOk";
            ButtonOk.Size = new System.Drawing.Size(130, 34);
            ButtonOk.StyleController = lcMain;
            ButtonOk.TabIndex = 2;
            ButtonOk.Text = "OK";
            ButtonOk.Click += BOkClick;
            // 
            // lcMain
            // 
            lcMain.AutoSize = true;
            lcMain.Controls.Add(peImage);
            lcMain.Controls.Add(lblMessage);
            lcMain.Controls.Add(ButtonCancel);
            lcMain.Controls.Add(ButtonOk);
            lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            lcMain.Location = new System.Drawing.Point(0, 0);
            lcMain.MaximumSize = new System.Drawing.Size(700, 500);
            lcMain.Name = "lcMain";
            lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(821, 319, 519, 563);
            lcMain.Padding = new System.Windows.Forms.Padding(23, 23, 20, 23);
            lcMain.Root = lcg;
            lcMain.Size = new System.Drawing.Size(476, 172);
            lcMain.TabIndex = 5;
            // 
            // peImage
            // 
            peImage.Location = new System.Drawing.Point(28, 25);
            peImage.MaximumSize = new System.Drawing.Size(50, 50);
            peImage.MinimumSize = new System.Drawing.Size(50, 50);
            peImage.Name = "peImage";
            peImage.Properties.AllowFocused = false;
            peImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            peImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            peImage.Properties.ZoomAccelerationFactor = 1D;
            peImage.Size = new System.Drawing.Size(50, 50);
            peImage.StyleController = lcMain;
            peImage.TabIndex = 6;
            // 
            // lblMessage
            // 
            lblMessage.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lblMessage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblMessage.Location = new System.Drawing.Point(93, 40);
            lblMessage.MinimumSize = new System.Drawing.Size(350, 0);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(350, 19);
            lblMessage.StyleController = lcMain;
            lblMessage.TabIndex = 5;
            lblMessage.Text = "Message";
            // 
            // ButtonCancel
            // 
            ButtonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            ButtonCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            ButtonCancel.Appearance.Options.UseFont = true;
            ButtonCancel.Appearance.Options.UseForeColor = true;
            ButtonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            ButtonCancel.AppearanceDisabled.Options.UseForeColor = true;
            ButtonCancel.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            ButtonCancel.AppearanceHovered.Options.UseForeColor = true;
            ButtonCancel.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            ButtonCancel.AppearancePressed.Options.UseForeColor = true;
            ButtonCancel.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(313, 105);
            ButtonCancel.MaximumSize = new System.Drawing.Size(130, 0);
            ButtonCancel.MinimumSize = new System.Drawing.Size(130, 34);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(130, 34);
            ButtonCancel.StyleController = lcMain;
            ButtonCancel.TabIndex = 4;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.Click += BCancelClick;
            // 
            // lcg
            // 
            lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcg.GroupBordersVisible = false;
            lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciCancel, lciLabel, lciPicture, emptySpaceItem1, lciOk });
            lcg.Location = new System.Drawing.Point(0, 0);
            lcg.Name = "Root";
            lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            lcg.Size = new System.Drawing.Size(476, 172);
            lcg.TextVisible = false;
            // 
            // lciCancel
            // 
            lciCancel.Control = ButtonCancel;
            lciCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lciCancel.Location = new System.Drawing.Point(280, 60);
            lciCancel.Name = "lciCancel";
            lciCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 25, 10);
            lciCancel.Size = new System.Drawing.Size(150, 69);
            lciCancel.TextSize = new System.Drawing.Size(0, 0);
            lciCancel.TextVisible = false;
            // 
            // lciLabel
            // 
            lciLabel.Control = lblMessage;
            lciLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            lciLabel.Location = new System.Drawing.Point(60, 0);
            lciLabel.Name = "lciLabel";
            lciLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            lciLabel.Size = new System.Drawing.Size(370, 60);
            lciLabel.TextSize = new System.Drawing.Size(0, 0);
            lciLabel.TextVisible = false;
            // 
            // lciPicture
            // 
            lciPicture.Control = peImage;
            lciPicture.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            lciPicture.FillControlToClientArea = false;
            lciPicture.Location = new System.Drawing.Point(0, 0);
            lciPicture.MaxSize = new System.Drawing.Size(60, 0);
            lciPicture.MinSize = new System.Drawing.Size(60, 60);
            lciPicture.Name = "lciPicture";
            lciPicture.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lciPicture.Size = new System.Drawing.Size(60, 60);
            lciPicture.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciPicture.TextSize = new System.Drawing.Size(0, 0);
            lciPicture.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 60);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(130, 69);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciOk
            // 
            lciOk.Control = ButtonOk;
            lciOk.Location = new System.Drawing.Point(130, 60);
            lciOk.Name = "lciOk";
            lciOk.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 25, 10);
            lciOk.Size = new System.Drawing.Size(150, 69);
            lciOk.TextSize = new System.Drawing.Size(0, 0);
            lciOk.TextVisible = false;
            // 
            // MessageDialog
            // 
            AcceptButton = ButtonOk;
            Appearance.BackColor = System.Drawing.Color.LightGray;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(700, 500);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MessageDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "OkCancelDialog";
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(lcMain)).EndInit();
            lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(peImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciOk)).EndInit();
            ResumeLayout(false);
        }
    }
}
