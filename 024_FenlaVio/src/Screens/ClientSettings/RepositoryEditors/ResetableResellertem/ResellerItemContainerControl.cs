/*
 * Popup content for a reseller item editor: it places a ResellerItemView on its panel through the
 * ScreenDispatcher and closes its owning popup edit when the view model announces Save or Cancel.
 * GetModel and SetModel pass the edited string straight through to the view model.
 */
using System;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableResellertem
{
    public partial class ResellerItemContainerControl : PopupContainerControl
    {
        readonly ResellerItemViewModel _viewModel;

        public ResellerItemContainerControl(IGuiContext context, ResellerItemViewModel viewModel)
        {
            InitializeComponent();
            this._viewModel = viewModel;

            ResellerItemView eventListUserControl = new ResellerItemView(context, viewModel);

            // The view is created once above and the factory hands back that same instance.
            ScreenDispatcher.GetInstance().SetScreen(pMain, () => eventListUserControl, context.FormContext, true);

            this._viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // These names are raised by ResellerItemViewModel's Cancel and Save; Cancel discards
            // the popup's edit, while Save closes the popup normally.
            if (e.PropertyName.Equals("Cancel"))
            {
                this.OwnerEdit.CancelPopup();
            }
            else if(e.PropertyName.Equals("Save"))
            {
                this.OwnerEdit.ClosePopup();
            }
        }
        public string GetModel()
        {
            return this._viewModel.GetModel();
        }

        public void SetModel(string model)
        {
            this._viewModel.SetModel(model);
        }
    }
}
