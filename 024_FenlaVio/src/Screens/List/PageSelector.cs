/*
 * A paging bar bound to a PagingManager. It shows the current page, the page count and the list
 * length, and turns button clicks, a typed page number and a page-size choice into calls on the
 * manager. The manager's CurrentPageChanged event refreshes button states and labels; the
 * constructor subscribes to it and OnClose removes it. Page moves go through ChangePage, which
 * handles bad input by showing the manager's current page again. The text box is one-based, while
 * the manager's CurrentPage is zero-based.
 */
using System;
using BranoMex.Common;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.List
{
    internal sealed class PageSelector<TItem> : Screen where TItem : class
    {
        private readonly PagingManager<TItem> _pagingManager;
        /// <summary>
        /// Localized format whose {0} takes the page count, read once in the constructor.
        /// </summary>
        private readonly string _pageCountFormat;

        private DevExpress.XtraEditors.LabelControl lblListCount;
        private DevExpress.XtraEditors.ComboBoxEdit cbePageSize;
        private CustomButton cbLast;
        private CustomButton cbNext;
        private CustomButton cbPrevious;
        private CustomButton cbFirst;
        private CustomButton cbOk;
        private DevExpress.XtraEditors.LabelControl lblPageCount;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciPageCount;
        private DevExpress.XtraLayout.LayoutControlItem lciPageSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciLast;
        private DevExpress.XtraLayout.LayoutControlItem lciNext;
        private DevExpress.XtraLayout.LayoutControlItem lciPrevious;
        private DevExpress.XtraLayout.LayoutControlItem lciFirst;
        /// <summary>
        /// Holds the one-based page number that OkClick reads.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPage;
        public DevExpress.XtraLayout.LayoutControl MainLayout;
        private System.ComponentModel.IContainer components = null;

        public PageSelector(PagingManager<TItem> pagingManager)
            : base(pagingManager.GuiContext)
        {
            Contract.NotNull(new { pagingManager });
            InitializeComponent();

            _pagingManager = pagingManager;
            _pageCountFormat = _pagingManager.GuiContext.Tools.GetString(FenlaVio.Localization.PageSelector.PageCount);

            _pagingManager.CurrentPageChanged += OnCurrentPageChanged;
            cbePageSize.EditValueChanged += OnCbPageSizeSelectedIndexChanged;

            // Starts with the first listed size, 25.
            cbePageSize.SelectedIndex = 0;
            // Refreshes once directly so the controls match the manager before any change event
            // arrives.
            OnCurrentPageChanged(_pagingManager, EventArgs.Empty);
        }

        protected override void LoadLanguage()
        {
            cbOk.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Ok);
            cbFirst.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.First);
            cbPrevious.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Previous);
            cbNext.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Next);
            cbLast.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Last);
            lciPageSize.Text = GuiContext.Tools.GetString(FenlaVio.Localization.PageSelector.PageSize);
            lciPage.Text = GuiContext.Tools.GetString(FenlaVio.Localization.PageSelector.Page);
            // Sets the same text that OnCurrentPageChanged writes, so the count stays shown after
            // a language reload.
            lblListCount.Text = GuiContext.Tools.GetString(FenlaVio.Localization.PageSelector.PageListCount, _pagingManager.ListLength.ToString());
        }

        private void OnCbPageSizeSelectedIndexChanged(object sender, EventArgs e)
        {
            // The current page list is rebuilt before the new size is set. The size is parsed from
            // the selected item, which is one of 25, 50 or 100.
            _pagingManager.BuildCurrentPageList();
            _pagingManager.PageSize = int.Parse(cbePageSize.SelectedItem.ToString());
        }

        protected override void OnClose()
        {
            base.OnClose();

            // Unsubscribing means the manager's event no longer holds a reference to this closed
            // screen.
            _pagingManager.CurrentPageChanged -= OnCurrentPageChanged;
        }

        private void OnCurrentPageChanged(object sender, EventArgs args)
        {
            var pagingManager = (PagingManager<TItem>)sender;
            // Control changes go through GuiContext.ChangeGuiControls rather than being set
            // directly.
            GuiContext.ChangeGuiControls(_ =>
            {
                cbFirst.Enabled = !pagingManager.IsFirstPage;
                cbPrevious.Enabled = pagingManager.CanMovePrevious;
                cbNext.Enabled = pagingManager.CanMoveNext;
                cbLast.Enabled = !pagingManager.IsLastPage;

                lblPageCount.Text = string.Format(_pageCountFormat, pagingManager.PageCount);
                lblListCount.Text = GuiContext.Tools.GetString(FenlaVio.Localization.PageSelector.PageListCount, pagingManager.ListLength.ToString());
            }, null);
            
            // SetNumberText may replace lblPageCount with the plain "/ N" form, unless it returns
            // early.
            SetNumberText();
        }

        private void OkClick(object sender, EventArgs args)
        {
            ChangePage(delegate
            {
                var currentPage = int.Parse(txtNumber.Text);
                // Typing 3 sets CurrentPage to 2. Empty text raises FormatException and too-large
                // text raises OverflowException; ChangePage catches both.
                _pagingManager.CurrentPage = --currentPage;
            });
        }

        /// <summary>
        /// Any ArgumentException, FormatException or OverflowException from the action is caught,
        /// and txtNumber is reset from the manager. Other exceptions propagate.
        /// </summary>
        private void ChangePage(Action changePageAction)
        {
            try
            {
                changePageAction();
            }
            catch (ArgumentException)
            {
                SetNumberText();
            }
            catch (FormatException)
            {
                SetNumberText();
            }
            catch (OverflowException)
            {
                SetNumberText();
            }
        }

        private void SetNumberText()
        {
            // With at most one page while size 25 is selected, nothing is written, so the text box
            // keeps its previous value, initially "0".
            if (_pagingManager.PageCount <= 1 && cbePageSize.SelectedIndex == 0)           
                return;

            GuiContext.ChangeGuiControls(_ =>
            {
                if (_pagingManager.ListLength != 0)
                {
                    // Turns the zero-based page into a one-based one: CurrentPage 0 shows "1".
                    txtNumber.Text = (_pagingManager.CurrentPage + 1).ToString();
                    lblPageCount.Text = string.Format("/ {0}", _pagingManager.PageCount);
                }
                else
                {
                    // An empty list shows page 1 of 1 rather than zero pages.
                    txtNumber.Text = "1";
                    lblPageCount.Text = "/ 1";
                }
            }, null);
        }

        private void First_Click(object sender, EventArgs e)
        {
            // Each navigation button passes a manager method to ChangePage, so errors it raises
            // get the same reset.
            ChangePage(_pagingManager.MoveFirst);
        }

        private void Prev_Click(object sender, EventArgs e)
        {
            ChangePage(_pagingManager.MovePrevious);
        }

        private void Next_Click(object sender, EventArgs e)
        {
            ChangePage(_pagingManager.MoveNext);
        }

        private void Last_Click(object sender, EventArgs e)
        {
            ChangePage(_pagingManager.MoveLast);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releases the container's components before the base control disposes itself.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the five buttons' Click events. txtNumber gets a numeric
        /// mask. cbePageSize hides its text editor, so only the listed sizes can be chosen and
        /// int.Parse receives one of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainLayout = new DevExpress.XtraLayout.LayoutControl();
            this.txtNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblListCount = new DevExpress.XtraEditors.LabelControl();
            this.cbePageSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbLast = new CustomButton();
            this.cbNext = new CustomButton();
            this.cbPrevious = new CustomButton();
            this.cbFirst = new CustomButton();
            this.cbOk = new CustomButton();
            this.lblPageCount = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPageCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPageSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciLast = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNext = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPrevious = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFirst = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPage = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.MainLayout)).BeginInit();
            this.MainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePageSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPage)).BeginInit();
            this.SuspendLayout();
            // 
            // MainLayout
            // 
            this.MainLayout.AutoSize = true;
            this.MainLayout.Controls.Add(this.txtNumber);
            this.MainLayout.Controls.Add(this.lblListCount);
            this.MainLayout.Controls.Add(this.cbePageSize);
            this.MainLayout.Controls.Add(this.cbLast);
            this.MainLayout.Controls.Add(this.cbNext);
            this.MainLayout.Controls.Add(this.cbPrevious);
            this.MainLayout.Controls.Add(this.cbFirst);
            this.MainLayout.Controls.Add(this.cbOk);
            this.MainLayout.Controls.Add(this.lblPageCount);
            this.MainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLayout.Location = new System.Drawing.Point(0, 0);
            this.MainLayout.Name = "MainLayout";
            this.MainLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(589, 376, 250, 350);
            this.MainLayout.Root = this.layoutControlGroup1;
            this.MainLayout.Size = new System.Drawing.Size(498, 44);
            this.MainLayout.TabIndex = 11;
            this.MainLayout.Text = "layoutControl1";
            // 
            // txtNumber
            // 
            this.txtNumber.EditValue = "0";
            this.txtNumber.Location = new System.Drawing.Point(35, 2);
            this.txtNumber.MaximumSize = new System.Drawing.Size(30, 0);
            this.txtNumber.MinimumSize = new System.Drawing.Size(0, 30);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNumber.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtNumber.Properties.Mask.EditMask = "N00";
            this.txtNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNumber.Size = new System.Drawing.Size(30, 20);
            this.txtNumber.StyleController = this.MainLayout;
            this.txtNumber.TabIndex = 14;
            // 
            // lblListCount
            // 
            this.lblListCount.Location = new System.Drawing.Point(440, 10);
            this.lblListCount.Name = "lblListCount";
            this.lblListCount.Size = new System.Drawing.Size(46, 13);
            this.lblListCount.StyleController = this.MainLayout;
            this.lblListCount.TabIndex = 13;
            this.lblListCount.Text = "List count";
            // 
            // cbePageSize
            // 
            this.cbePageSize.Location = new System.Drawing.Point(378, 2);
            this.cbePageSize.MaximumSize = new System.Drawing.Size(60, 0);
            this.cbePageSize.MinimumSize = new System.Drawing.Size(0, 30);
            this.cbePageSize.Name = "cbePageSize";
            this.cbePageSize.Properties.Appearance.Options.UseTextOptions = true;
            this.cbePageSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbePageSize.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cbePageSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePageSize.Properties.Items.AddRange(new object[] {
            "25",
            "50",
            "100"});
            this.cbePageSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbePageSize.Size = new System.Drawing.Size(50, 20);
            this.cbePageSize.StyleController = this.MainLayout;
            this.cbePageSize.TabIndex = 12;
            // 
            // cbLast
            // 
            this.cbLast.AllowFocus = false;
            this.cbLast.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbLast.Appearance.Options.UseFont = true;
            this.cbLast.CustomStyle = CustomStyle.Invert;
            this.cbLast.Location = new System.Drawing.Point(280, 2);
            this.cbLast.MaximumSize = new System.Drawing.Size(30, 30);
            this.cbLast.MinimumSize = new System.Drawing.Size(30, 30);
            this.cbLast.Name = "cbLast";
            this.cbLast.Size = new System.Drawing.Size(30, 30);
            this.cbLast.StyleController = this.MainLayout;
            this.cbLast.TabIndex = 11;
            this.cbLast.Text = "customButton5";
            this.cbLast.Click += new System.EventHandler(this.Last_Click);
            // 
            // cbNext
            // 
            this.cbNext.AllowFocus = false;
            this.cbNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbNext.Appearance.Options.UseFont = true;
            this.cbNext.CustomStyle = CustomStyle.Invert;
            this.cbNext.Location = new System.Drawing.Point(245, 2);
            this.cbNext.MaximumSize = new System.Drawing.Size(30, 30);
            this.cbNext.MinimumSize = new System.Drawing.Size(30, 30);
            this.cbNext.Name = "cbNext";
            this.cbNext.Size = new System.Drawing.Size(30, 30);
            this.cbNext.StyleController = this.MainLayout;
            this.cbNext.TabIndex = 10;
            this.cbNext.Text = "customButton4";
            this.cbNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // cbPrevious
            // 
            this.cbPrevious.AllowFocus = false;
            this.cbPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbPrevious.Appearance.Options.UseFont = true;
            this.cbPrevious.CustomStyle = CustomStyle.Invert;
            this.cbPrevious.Location = new System.Drawing.Point(210, 2);
            this.cbPrevious.MaximumSize = new System.Drawing.Size(30, 30);
            this.cbPrevious.MinimumSize = new System.Drawing.Size(30, 30);
            this.cbPrevious.Name = "cbPrevious";
            this.cbPrevious.Size = new System.Drawing.Size(30, 30);
            this.cbPrevious.StyleController = this.MainLayout;
            this.cbPrevious.TabIndex = 9;
            this.cbPrevious.Text = "customButton3";
            this.cbPrevious.Click += new System.EventHandler(this.Prev_Click);
            // 
            // cbFirst
            // 
            this.cbFirst.AllowFocus = false;
            this.cbFirst.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbFirst.Appearance.Options.UseFont = true;
            this.cbFirst.CustomStyle = CustomStyle.Invert;
            this.cbFirst.Location = new System.Drawing.Point(175, 2);
            this.cbFirst.MaximumSize = new System.Drawing.Size(30, 30);
            this.cbFirst.MinimumSize = new System.Drawing.Size(30, 30);
            this.cbFirst.Name = "cbFirst";
            this.cbFirst.Size = new System.Drawing.Size(30, 30);
            this.cbFirst.StyleController = this.MainLayout;
            this.cbFirst.TabIndex = 8;
            this.cbFirst.Text = "customButton2";
            this.cbFirst.Click += new System.EventHandler(this.First_Click);
            // 
            // cbOk
            // 
            this.cbOk.AllowFocus = false;
            this.cbOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbOk.Appearance.Options.UseFont = true;
            this.cbOk.CustomStyle = CustomStyle.Invert;
            this.cbOk.Location = new System.Drawing.Point(130, 2);
            this.cbOk.MaximumSize = new System.Drawing.Size(30, 30);
            this.cbOk.MinimumSize = new System.Drawing.Size(30, 30);
            this.cbOk.Name = "cbOk";
            this.cbOk.Size = new System.Drawing.Size(30, 30);
            this.cbOk.StyleController = this.MainLayout;
            this.cbOk.TabIndex = 7;
            this.cbOk.Text = "customButton1";
            this.cbOk.Click += new System.EventHandler(this.OkClick);
            // 
            // lblPageCount
            // 
            this.lblPageCount.Location = new System.Drawing.Point(72, 10);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(54, 13);
            this.lblPageCount.StyleController = this.MainLayout;
            this.lblPageCount.TabIndex = 6;
            this.lblPageCount.Text = "Page count";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOk,
            this.lciPageCount,
            this.lciPageSize,
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.lciLast,
            this.lciNext,
            this.lciPrevious,
            this.lciFirst,
            this.lciPage});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 10);
            this.layoutControlGroup1.Size = new System.Drawing.Size(498, 44);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciOk
            // 
            this.lciOk.Control = this.cbOk;
            this.lciOk.Location = new System.Drawing.Point(128, 0);
            this.lciOk.MinSize = new System.Drawing.Size(35, 33);
            this.lciOk.Name = "lciOk";
            this.lciOk.Size = new System.Drawing.Size(35, 34);
            this.lciOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextVisible = false;
            // 
            // lciPageCount
            // 
            this.lciPageCount.Control = this.lblPageCount;
            this.lciPageCount.Location = new System.Drawing.Point(67, 0);
            this.lciPageCount.Name = "lciPageCount";
            this.lciPageCount.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 10, 2);
            this.lciPageCount.Size = new System.Drawing.Size(61, 34);
            this.lciPageCount.TextSize = new System.Drawing.Size(0, 0);
            this.lciPageCount.TextVisible = false;
            // 
            // lciPageSize
            // 
            this.lciPageSize.Control = this.cbePageSize;
            this.lciPageSize.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciPageSize.Location = new System.Drawing.Point(313, 0);
            this.lciPageSize.Name = "lciPageSize";
            this.lciPageSize.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.lciPageSize.Size = new System.Drawing.Size(117, 34);
            this.lciPageSize.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.lblListCount;
            this.layoutControlItem9.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 10, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(58, 34);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(163, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciLast
            // 
            this.lciLast.Control = this.cbLast;
            this.lciLast.Location = new System.Drawing.Point(278, 0);
            this.lciLast.MinSize = new System.Drawing.Size(35, 33);
            this.lciLast.Name = "lciLast";
            this.lciLast.Size = new System.Drawing.Size(35, 34);
            this.lciLast.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLast.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciLast.TextSize = new System.Drawing.Size(0, 0);
            this.lciLast.TextToControlDistance = 0;
            this.lciLast.TextVisible = false;
            // 
            // lciNext
            // 
            this.lciNext.Control = this.cbNext;
            this.lciNext.Location = new System.Drawing.Point(243, 0);
            this.lciNext.MinSize = new System.Drawing.Size(35, 33);
            this.lciNext.Name = "lciNext";
            this.lciNext.Size = new System.Drawing.Size(35, 34);
            this.lciNext.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNext.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciNext.TextSize = new System.Drawing.Size(0, 0);
            this.lciNext.TextToControlDistance = 0;
            this.lciNext.TextVisible = false;
            // 
            // lciPrevious
            // 
            this.lciPrevious.Control = this.cbPrevious;
            this.lciPrevious.Location = new System.Drawing.Point(208, 0);
            this.lciPrevious.MinSize = new System.Drawing.Size(35, 33);
            this.lciPrevious.Name = "lciPrevious";
            this.lciPrevious.Size = new System.Drawing.Size(35, 34);
            this.lciPrevious.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPrevious.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciPrevious.TextSize = new System.Drawing.Size(0, 0);
            this.lciPrevious.TextToControlDistance = 0;
            this.lciPrevious.TextVisible = false;
            // 
            // lciFirst
            // 
            this.lciFirst.Control = this.cbFirst;
            this.lciFirst.Location = new System.Drawing.Point(173, 0);
            this.lciFirst.MinSize = new System.Drawing.Size(35, 33);
            this.lciFirst.Name = "lciFirst";
            this.lciFirst.Size = new System.Drawing.Size(35, 34);
            this.lciFirst.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFirst.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFirst.TextSize = new System.Drawing.Size(0, 0);
            this.lciFirst.TextToControlDistance = 0;
            this.lciFirst.TextVisible = false;
            // 
            // lciPage
            // 
            this.lciPage.Control = this.txtNumber;
            this.lciPage.Location = new System.Drawing.Point(0, 0);
            this.lciPage.MaxSize = new System.Drawing.Size(0, 34);
            this.lciPage.MinSize = new System.Drawing.Size(67, 34);
            this.lciPage.Name = "lciPage";
            this.lciPage.Size = new System.Drawing.Size(67, 34);
            this.lciPage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPage.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciPage.TextSize = new System.Drawing.Size(33, 13);
            this.lciPage.TextToControlDistance = 0;
            // 
            // PageSelector
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainLayout);
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.Name = "PageSelector";
            this.Size = new System.Drawing.Size(505, 53);
            ((System.ComponentModel.ISupportInitialize)(this.MainLayout)).EndInit();
            this.MainLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePageSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
