/*
 * Hosts a tile menu above an options panel and keeps both fed from one TilesViewModel built on the
 * registered filter tile manager. The menu gets the whole view model, while the options control
 * gets only the selected tile and is handed the new one whenever SelectedTile changes. Resize
 * messages from the menu, received through the default messenger, hide, show or re-height the
 * options panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using FenlaVio.Extensions;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Grid.FilterControlClasses.ViewModel;
using FenlaVio.Helpers;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;

namespace FenlaVio.Grid.FilterControlClasses.View
{
    public partial class FilterUserControl : XtraUserControl
    {
        private TilesViewModel _tilesViewModel;

        /// <summary>
        /// Height given back to the options area when it is shown; the control height becomes the
        /// menu height plus this value.
        /// </summary>
        private const int RESTORED_OPTIONS_HEIGHT = 110;

        public FilterUserControl()
        {
            InitializeComponent();

            this.SetDefaultBackColor();

            // In the designer the constructor stops here, so no messenger registration or service
            // lookup takes place.
            if (this.IsRealDesignerMode())
                return;

            Messenger.Default.Register<ResizeMessage>(this, OnResizeMessageReceived);
            SetContext(ServiceContainer.Default.GetService<IFilterTileManager>());
        }

        public void SetContext(IFilterTileManager filterTileManager)
        {
            _tilesViewModel = new TilesViewModel(filterTileManager);
            _tilesViewModel.PropertyChanged += TilesViewModel_PropertyChanged;

            filterMenuControl.SetContext(_tilesViewModel);
            filterOptionsControl.SetContext(_tilesViewModel.SelectedTile);
        }

        private void TilesViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedTile")
            {
                filterOptionsControl.SetContext(_tilesViewModel.SelectedTile);
            }
        }

        private void OnResizeMessageReceived(ResizeMessage resizeMessage)
        {
            // A null message, or one sent by anything other than the menu control, is ignored.
            if (!(resizeMessage?.Sender is FilterMenuControl))
                return;

            switch (resizeMessage.ResizeType)
            {
                case ResizeType.Collapse:
                    pOptions.Visible = false;
                    // Shrinks by the panel's current height; with the designer sizes, 123 - 81
                    // leaves 42, just the menu.
                    Height -= pOptions.Height;
                    break;

                case ResizeType.Expand:
                    pOptions.Visible = true;
                    Height = ((Control)resizeMessage.Sender).Height + RESTORED_OPTIONS_HEIGHT;
                    break;

                case ResizeType.None:
                    // Leaves the panel's visibility as it is and only recomputes the height, e.g.
                    // a 42-pixel menu gives 152.
                    Height = ((Control)resizeMessage.Sender).Height + RESTORED_OPTIONS_HEIGHT;
                    break;
            }
        }

        public void AddNewTileWithFilter(string columnName, ConditionType condition, string value)
        {
            filterMenuControl.AddNewTileWithFilter(columnName, condition, value);
        }
    }

    public class ResizeMessage
    {
        public ResizeMessage(object sender, ResizeType resizeType)
        {
            Sender = sender;
            ResizeType = resizeType;
        }

        public object Sender { get; private set; }

        public ResizeType ResizeType { get; private set; }
    }
}
