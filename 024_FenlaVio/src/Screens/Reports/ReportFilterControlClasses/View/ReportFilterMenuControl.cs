/*
 * Shows the report filter tiles as a grid of buttons, one per tile, with an add-new button and a
 * collapse toggle in the top row. SetContext must run before any click is handled. It stores the
 * tiles view model, selects the default tile when the menu is expanded, subscribes to changes in
 * the tiles collection and binds the add button's Enabled state. Each collection change rebuilds
 * every button through SetupGui, and a click selects the tile whose name matches the button text.
 * Collapsing shrinks every row after the first to zero height. Rebuilds and collapse changes both
 * send a ResizeMessage through the DevExpress messenger, and a grid-loaded message collapses an
 * expanded menu.
 */
using ResizeType = FenlaVio.Grid.FilterControlClasses.View.ResizeType;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Controls;
using FenlaVio.Grid;
using FenlaVio.Helpers;
using FenlaVio.Properties;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.ViewModel;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Helpers;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.View
{
    public class ReportFilterMenuControl : XtraUserControl
    {
        /// <summary>
        /// True while the rows after the first are shrunk to zero height; it starts false, so the
        /// menu begins expanded.
        /// </summary>
        private bool _collapsed;
        private ReportTilesViewModel _tilesViewModel;
        /// <summary>
        /// Holds the current tile buttons keyed by FilterTile.Id; SetupGui rebuilds it and the
        /// selection helper reads it.
        /// </summary>
        private readonly Dictionary<int, CustomButton> _buttonsDictionary = new Dictionary<int, CustomButton>();

        private TableLayoutPanel tlMenuPanel;
        private CustomButton bCollapse;
        private CustomButton bAddNewTitle;
        private IContainer components = null;

        public ReportFilterMenuControl()
        {
            InitializeComponent();
            InitializeButtons();

            // Registers with the default messenger so that a grid-loaded message can collapse the
            // menu.
            Messenger.Default.Register<MainGridMessage>(this, OnMainGridMessageReceived);
        }

        private void InitializeButtons()
        {
            bAddNewTitle.Visible = true;
            bAddNewTitle.Click += (sender, argv) =>
                                      {
                                          // A collapsed menu is expanded first, so the rows beyond
                                          // the first regain their height before the tile is
                                          // added.
                                          if (_collapsed)
                                              CollapseOrExpand();

                                          _tilesViewModel.AddNewTile();
                                      };
        }

        private void Button_Click(object sender, System.EventArgs e)
        {
            var button = sender as CustomButton;
            if (button != null)
            {
                // Tiles are matched by name against the button text; with duplicate names the
                // first tile wins, and a button with no match changes nothing.
                var tile = _tilesViewModel.Tiles.FirstOrDefault(entry => entry.Name == button.Text);
                if (tile != null)
                {
                    _tilesViewModel.SelectedTile = tile;
                    UpdateButtonUiSelection();
                }
            }

            // Clearing ActiveControl takes focus away from the clicked button.
            ActiveControl = null;
        }

        public void SetContext(ReportTilesViewModel tilesViewModel)
        {
            _tilesViewModel = tilesViewModel;

            if (!_collapsed)
            {
                // The default tile is selected here only when the menu is expanded; FirstOrDefault
                // sets SelectedTile to null if no tile has the default id.
                _tilesViewModel.SelectedTile = _tilesViewModel.Tiles.FirstOrDefault(entry => entry.FilterTile.Id == _tilesViewModel.UserTiles.DefaultTileId);
            }

            // From here on, every change to Tiles rebuilds all the buttons.
            tilesViewModel.Tiles.CollectionChanged += Tiles_CollectionChanged;
            // The add button's Enabled state follows CanBeAddedNewTile and updates on each
            // property change.
            bAddNewTitle.DataBindings.Add("Enabled", _tilesViewModel, "CanBeAddedNewTile", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupGui();
        }

        private void Tiles_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetupGui();
        }

        #region GUI

        /// <summary>
        /// Renew all controls.
        /// </summary>
        private void SetupGui()
        {
            SuspendLayout();
            var context = _tilesViewModel;
            // Old buttons are unhooked, unbound, detached and disposed before the dictionary is
            // cleared, so no handler or binding from an earlier build remains.
            foreach (var key in _buttonsDictionary.Keys)
            {
                _buttonsDictionary[key].Click -= Button_Click;
                _buttonsDictionary[key].Visible = false;
                _buttonsDictionary[key].DataBindings.Clear();
                _buttonsDictionary[key].Parent = null;
                _buttonsDictionary[key].Dispose();
            }

            //Initial rowcount is 1 but it can be other value, so we are capable to delete extra rows as well as create new.
            int rowNumber = tlMenuPanel.RowStyles.Count / 4 + 1;
            // rowNumber is at least 1, so the first row, which holds the add and collapse buttons,
            // is never removed; with fewer than four row styles, every row after the first is
            // removed.
            while (rowNumber < tlMenuPanel.RowStyles.Count)
            {
                tlMenuPanel.RowStyles.RemoveAt(rowNumber);
            }
            _buttonsDictionary.Clear();

            int loopRowNumber = 0;
            int loopColumnNumber = 0;
            int maxLoopColumnNumber = 4;
            // Row 0 takes tiles in columns 0 to 3, because column 4 holds the add button and
            // column 5 the collapse button; later rows take five tiles in columns 0 to 4. With 10
            // tiles, row 0 gets 4, row 1 gets 5 and row 2 gets 1.
            for (int i = 0; i < context.Tiles.Count; i++)
            {
                if (loopColumnNumber == maxLoopColumnNumber && loopRowNumber == 0)
                {
                    loopColumnNumber++;
                }
                else if (loopColumnNumber == maxLoopColumnNumber + 1)
                    loopColumnNumber++;

                if (loopColumnNumber > maxLoopColumnNumber)
                {
                    loopRowNumber++;
                    loopColumnNumber = 0;
                    // Each new row copies the first row's absolute height.
                    tlMenuPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, tlMenuPanel.RowStyles[0].Height));
                }

                var button = FilterControlHelper.GetMenuButton(Button_Click, context.Tiles[i]);

                tlMenuPanel.Controls.Add(button, loopColumnNumber, loopRowNumber);
                button.Visible = true;

                // Dictionary.Add throws if a FilterTile.Id repeats.
                _buttonsDictionary.Add(context.Tiles[i].FilterTile.Id, button);
                loopColumnNumber++;
            }

            // force selected state in button related to the selected tile.
            UpdateButtonUiSelection();

            ResumeLayout();
            // A rebuild sends ResizeType.None, while CollapseOrExpand adds a Collapse or Expand
            // flag.
            Messenger.Default.Send(new ResizeMessage(this, ResizeType.None));
        }

        private void UpdateButtonUiSelection()
        {
            // Reading .Value requires SelectedTileId to hold a value whenever the buttons are
            // refreshed.
            FilterControlHelper.RefreshSelectedButton(_buttonsDictionary, _tilesViewModel.UserTiles.SelectedTileId.Value);
        }
        #endregion

        #region collapse

        private void bCollapse_Click(object sender, System.EventArgs e)
        {
            CollapseOrExpand();
        }

        private void CollapseOrExpand()
        {
            SuspendLayout();
            _collapsed = !_collapsed;

            if (_collapsed)
            {

                if (tlMenuPanel.RowCount > 1)
                {
                    // Every row style after the first is set to zero height, which leaves only the
                    // top row visible.
                    for (int i = 1; i < tlMenuPanel.RowStyles.Count; i++)
                    {
                        tlMenuPanel.RowStyles[i].Height = 0;
                    }
                }

                bCollapse.Image = Resources.filterExpand;
            }
            else
            {
                if (tlMenuPanel.RowCount > 1)
                {
                    for (int i = 1; i < tlMenuPanel.RowStyles.Count; i++)
                    {
                        // Expanding restores each extra row to the first row's height, the same
                        // height SetupGui gives new rows.
                        tlMenuPanel.RowStyles[i].Height = tlMenuPanel.RowStyles[0].Height;
                    }
                }

                bCollapse.Image = Resources.filterCollapse;
            }
            
            ResumeLayout();
            // The Collapse or Expand flag is combined with None and sent once layout has resumed.
            Messenger.Default.Send(new ResizeMessage(this, _collapsed ? ResizeType.None | ResizeType.Collapse : ResizeType.None | ResizeType.Expand));
        }

        private void OnMainGridMessageReceived(MainGridMessage mainGridMessage)
        {
            // This handler only collapses; a grid-loaded message never expands a collapsed menu.
            if (mainGridMessage.MessageType == MainGridMessageType.Loaded && !_collapsed)
                CollapseOrExpand();
        }

        #endregion

        #region Component Designer generated code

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
            tlMenuPanel = new TableLayoutPanel();
            bCollapse = new CustomButton();
            bAddNewTitle = new CustomButton();
            tlMenuPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tlMenuPanel
            // 
            tlMenuPanel.AutoSize = true;
            tlMenuPanel.BackColor = GuiSettings.SubmenuBackgroundColor;
            tlMenuPanel.ColumnCount = 6;
            tlMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 29F));
            tlMenuPanel.Controls.Add(bCollapse, 5, 0);
            tlMenuPanel.Controls.Add(bAddNewTitle, 4, 0);
            tlMenuPanel.Dock = DockStyle.Top;
            tlMenuPanel.Font = new Font("Segoe UI", 10.5F);
            tlMenuPanel.Location = new Point(0, 0);
            tlMenuPanel.MinimumSize = new Size(0, 32);
            tlMenuPanel.Name = "tlMenuPanel";
            tlMenuPanel.RowCount = 1;
            tlMenuPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlMenuPanel.Size = new Size(1027, 32);
            tlMenuPanel.TabIndex = 1;
            // 
            // bCollapse
            // 
            bCollapse.AllowFocus = false;
            bCollapse.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bCollapse.Appearance.Options.UseForeColor = true;
            bCollapse.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bCollapse.AppearanceDisabled.Options.UseForeColor = true;
            bCollapse.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bCollapse.AppearanceHovered.Options.UseForeColor = true;
            bCollapse.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bCollapse.AppearancePressed.Options.UseForeColor = true;
            bCollapse.CustomStyle = CustomStyle.Invert;
            bCollapse.Dock = DockStyle.Fill;
            bCollapse.Image = Resources.filterExpand;
            bCollapse.ImageLocation = ImageLocation.MiddleCenter;
            bCollapse.Location = new Point(998, 3);
            bCollapse.Name = "bCollapse";
            bCollapse.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            bCollapse.Size = new Size(26, 26);
            bCollapse.TabIndex = 1;
            bCollapse.Click += bCollapse_Click;
            // 
            // bAddNewTitle
            // 
            bAddNewTitle.AllowFocus = false;
            bAddNewTitle.Appearance.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            bAddNewTitle.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bAddNewTitle.Appearance.Options.UseFont = true;
            bAddNewTitle.Appearance.Options.UseForeColor = true;
            bAddNewTitle.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bAddNewTitle.AppearanceDisabled.Options.UseForeColor = true;
            bAddNewTitle.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bAddNewTitle.AppearanceHovered.Options.UseForeColor = true;
            bAddNewTitle.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bAddNewTitle.AppearancePressed.Options.UseForeColor = true;
            bAddNewTitle.CustomStyle = CustomStyle.Invert;
            bAddNewTitle.Dock = DockStyle.Fill;
            bAddNewTitle.Location = new Point(799, 3);
            bAddNewTitle.MaximumSize = new Size(0, 26);
            bAddNewTitle.Name = "bAddNewTitle";
            bAddNewTitle.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            bAddNewTitle.Size = new Size(193, 26);
            bAddNewTitle.TabIndex = 4;
            bAddNewTitle.Text = "+ Create new report";
            // 
            // ReportFilterMenuControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            Controls.Add(tlMenuPanel);
            Margin = new Padding(0, 5, 0, 5);
            Name = "ReportFilterMenuControl";
            Size = new Size(1027, 32);
            tlMenuPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
