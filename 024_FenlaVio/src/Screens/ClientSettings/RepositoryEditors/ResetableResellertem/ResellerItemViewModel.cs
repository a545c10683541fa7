/*
 * Edits one reseller item held as a single string, which splits into a type plus either a URL or a
 * message text. SetModel parses the string, GetModel joins the current values back, and Save and
 * Cancel only raise named notifications that the popup container listens for.
 */
using BranoMex.Entities.Communication.ComputerSettings;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableResellertem
{
    public class ResellerItemViewModel : ViewModelBase
    {
        public string Url
        {
            get { return GetProperty(() => Url); }
            set { SetProperty(() => Url, value); }
        }
        public string Message
        {
            get { return GetProperty(() => Message); }
            set { SetProperty(() => Message, value); }
        }
        public ResellerItemType SelectedType
        {
            get { return GetProperty(() => SelectedType); }
            set { SetProperty(() => SelectedType, value); }
        }

        public ResellerItemViewModel(string model)
        {
            this.SetModel(model);
        }

        internal string GetModel()
        {
            
            // Url and Message are both passed whatever the selected type, and GetFullMessage
            // combines them with it.
            return ResellerSettingsInternal.GetFullMessage(SelectedType, Url, Message);
        }

        public void SetModel(string model)
        {
            string url;

            // GetMessage returns the item type and hands back the text part through url, whatever
            // the type.
            var message = ResellerSettingsInternal.GetMessage(model, out url);

            SelectedType = message;

            // Only one of Url or Message is written; the other keeps the value it had before this
            // call.
            if (SelectedType == ResellerItemType.Url)
            {
                Url = url;
            }
            else
            {
                Message = url;
            }
            // Raised again so listeners hear about the type even when SetProperty saw no change.
            RaisePropertiesChanged("SelectedType");
        }

        public void Save()
        {
            // Save and Cancel are notification names for the container's handler, not real
            // properties.
            RaisePropertiesChanged("Save");
        }

        public void Cancel()
        {
            RaisePropertiesChanged("Cancel");
        }
    }
}
