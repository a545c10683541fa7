using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Controls;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Grid.FilterControlClasses.ViewModel;
using FenlaVio.Helpers;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace FenlaVio.Grid.FilterControlClasses.View
{
    /// <summary>
    /// Contains the buttons that allow view selecting. 
    /// </summary>
    public partial class FilterMenuControl : XtraUserControl
    {
        /// <summary>
        /// Used to save collapsed state.
        /// </summary>
        bool _collapsed;
        /// <summary>
        /// Contains the view model that we use.
        /// </summary>
        private TilesViewModel _tilesViewModel;
        /// <summary>
        /// Contains buttons themselves. 
        /// </summary>
        private readonly Dictionary<int, CustomButton> _buttonsDictionary = new Dictionary<int, CustomButton>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FilterMenuControl()
        {
            this.InitializeComponent();
            Messenger.Default.Register<MainGridMessage>(this, OnMainGridMessageReceived);
        }

        /// <summary>
        /// Gets executed when any of the buttons is clicked. Selects a given tile.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            var button = sender as CustomButton;

            if (button != null)
            {
                // Tiles are matched by name against the button text. With duplicate names, the
                // first match is selected.
                FilterTileViewModel tile =
                    _tilesViewModel.Tiles.FirstOrDefault(entry => entry.Name == button.Text);
                if (tile != null)
                {
                    _tilesViewModel.SelectedTile = tile;
                    UpdateButtonUiSelection();
                }
            }

            // Clears focus so the clicked button does not stay the active control.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Used to set the view model.
        /// </summary>
        public void SetContext(TilesViewModel tilesViewModel)
        {
            // Clearing first stops a repeated SetContext from binding "Enabled" twice, which
            // Windows Forms rejects.
            this.bAddNewTitle.DataBindings.Clear();

            this._tilesViewModel = tilesViewModel;

            // First throws if no tile has the default id. A collapsed menu keeps its current
            // selection.
            if (!this._collapsed)
                //By default, the filter is selected.
                this._tilesViewModel.SelectedTile = this._tilesViewModel.Tiles.First(entry => entry.FilterTile.Id == _tilesViewModel.UserTiles.DefaultTileId);

            //If a new item is added to the collection, we will re-render.
            tilesViewModel.Tiles.CollectionChanged += Tiles_CollectionChanged;

            //Create the new binding.
            this.bAddNewTitle.DataBindings.Add("Enabled", _tilesViewModel, "CanBeAddedNewTile", true, DataSourceUpdateMode.OnPropertyChanged);

            this.SetupGui();
        }

        /// <summary>
        /// Gets executed when a new tile is added to the TilesViewModel.
        /// We need to regenerate the UI when that happens.
        /// </summary>
        private void Tiles_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.SetupGui();
        }

        /// <summary>
        /// Rebuilds all tile buttons from the view model. It runs on every change to the tile
        /// collection.
        /// </summary>
        private void SetupGui()
        {
            this.SuspendLayout();
            TilesViewModel model = this._tilesViewModel;

            //Remove old buttons.
            foreach (int id in this._buttonsDictionary.Keys)
            {
                // The dictionary is cleared only after this loop, because changing it while its
                // keys are being enumerated would throw. Click is detached before Dispose so the
                // discarded button no longer calls back into this control.
                this._buttonsDictionary[id].Click -= Button_Click;
                this._buttonsDictionary[id].Visible = false;
                this._buttonsDictionary[id].DataBindings.Clear();

                //Removes from tlMenuPanel
                this._buttonsDictionary[id].Parent = null;
                this._buttonsDictionary[id].Dispose();
            }

            // With up to three row styles, this keeps only the first one.
            int newTileRowStylesCount = tlMenuPanel.RowStyles.Count / 4 + 1;

            //Remove old styles (for each row).
            while (newTileRowStylesCount < tlMenuPanel.RowStyles.Count)
            {
                tlMenuPanel.RowStyles.RemoveAt(newTileRowStylesCount);
            }

            //Clear the dictionary.
            this._buttonsDictionary.Clear();

            //Reposition the menu.
            tlMenuPanel.RowCount = 1;
            int row = 0;
            int column = 0;
            int maxColumn = 3;

            //Create the buttons
            for (int i = 0; i < model.Tiles.Count; i++)
            {
                // In row 0, columns 3 and 4 hold the add and collapse buttons, so column 3 is
                // skipped there and the row takes only 3 tiles. Later rows fill columns 0 to 3 and
                // leave column 4 empty. For example, 8 tiles give rows of 3, 4 and 1.
                if (column == maxColumn && row == 0)
                {
                    column++;
                }
                else if (column == maxColumn + 1)
                {
                    column++;
                }

                if (column > maxColumn)
                {
                    row++;
                    column = 0;

                    // Extra rows copy row 0's height. CollapseOrExpand also restores heights from
                    // row 0, so row 0 must keep its full height.
                    this.tlMenuPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, this.tlMenuPanel.RowStyles[0].Height));
                }

                CustomButton button = FilterControlHelper.GetMenuButton(Button_Click, model.Tiles[i]);
                tlMenuPanel.Controls.Add(button, column, row);
                button.Visible = true;

                // Tile ids must be unique, since Add throws on a duplicate key.
                this._buttonsDictionary.Add(model.Tiles[i].FilterTile.Id, button);

                column++;
            }

            this.UpdateButtonUiSelection();

            this.ResumeLayout();

            // Tells listeners the size changed without changing the collapsed state.
            Messenger.Default.Send(new ResizeMessage(this, ResizeType.None));
        }

        /// <summary>
        /// Called when clicked (or some other events).
        /// Updates to show the current selection.
        /// </summary>
        private void UpdateButtonUiSelection()
        {
            // SelectedTileId must have a value when this runs, or Value throws.
            FilterControlHelper.RefreshSelectedButton(this._buttonsDictionary, _tilesViewModel.UserTiles.SelectedTileId.Value);
        }

        /// <summary>
        /// Gets executed when the Expand/Collapse button is clicked.
        /// </summary>
        private void bCollapse_Click(object sender, EventArgs e)
        {
            this.CollapseOrExpand();
        }

        /// <summary>
        /// This method collapses everything but the necessary widgets that are necessary for interaction.
        /// </summary>
        private void CollapseOrExpand()
        {
            this.SuspendLayout();
            // The flag flips first, so the branch below applies the new state.
            this._collapsed = !this._collapsed;

            if (this._collapsed)
            {
                if (this.tlMenuPanel.RowCount > 1)
                {
                    //we remove the RowStyle 0(index starts at 0, but there is no need to apply 0 height again for the first row).
                    for (int i = 1; i < this.tlMenuPanel.RowStyles.Count; i++)
                    {
                        // Only row 0 stays visible, and it holds the first tiles and both fixed
                        // buttons.
                        this.tlMenuPanel.RowStyles[i].Height = 0;
                    }
                }
                bCollapse.Image = FenlaVio.Properties.Resources.filterExpand;
            }
            else
            {
                //adding back all the heights, taken from the first row.
                if (this.tlMenuPanel.RowCount > 1)
                {
                    for (int i = 1; i < this.tlMenuPanel.RowStyles.Count; i++)
                    {
                        this.tlMenuPanel.RowStyles[i].Height = this.tlMenuPanel.RowStyles[0].Height;
                    }
                }
                bCollapse.Image = FenlaVio.Properties.Resources.filterCollapse;
            }

            this.ResumeLayout();
            Messenger.Default.Send(new ResizeMessage(this, this._collapsed ? ResizeType.Collapse : ResizeType.Expand));
        }

        /// <summary>
        /// Collapses the menu once the main grid has loaded.
        /// </summary>
        private void OnMainGridMessageReceived(MainGridMessage mainGridMessage)
        {
            if (mainGridMessage.MessageType == MainGridMessageType.Loaded)
            {
                //When it gets updated, we need to collapse it if it's not collapsed,
                //So the user only sees the preview of the results.
                if (!this._collapsed)
                {
                    // A menu that is already collapsed is left as it is.
                    CollapseOrExpand();
                }
            }
        }

        /// <summary>
        /// Called when tile is added using the GUI.
        /// Post-processes.
        /// </summary>
        private void AddNewTitle_Click(object sender, EventArgs e)
        {
            // Expands first so all rows, including the one that gets the new tile's button, are
            // shown.
            if (this._collapsed)
            {
                this.CollapseOrExpand();
            }

            this._tilesViewModel.AddNewTile();
        }

        /// <summary>
        /// Adds a new tile with a predefined filter.
        /// </summary>
        public void AddNewTileWithFilter(string columnName, ConditionType condition, string value)
        {
            // Expands first so all rows, including the one that gets the new tile's button, are
            // shown.
            if (this._collapsed)
            {
                this.CollapseOrExpand();
            }

            this._tilesViewModel.AddNewTileWithFilter(columnName, condition, value);
        }
    }
}
