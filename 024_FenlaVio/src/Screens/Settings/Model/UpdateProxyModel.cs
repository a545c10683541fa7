/*
 * Holds the update proxy service's status, configuration and last result as bindable properties,
 * each raising change notifications through SetProperty. The settings service replaces Status from
 * its background polling thread.
 */
namespace FenlaVio.Screens.Settings.Model {
    using BranoMex.Entities;
    using BranoMex.Entities.FriendlyProperties;

    using DevExpress.Mvvm;


    public class UpdateProxyModel : BindableBase {

        public ServiceStatus Status { get { return GetProperty(() => Status); } set { SetProperty(() => Status, value); } }
        public UpdateProxyServiceConfiguration ProxyServiceConfiguration { get { return GetProperty(() => ProxyServiceConfiguration); } set { SetProperty(() => ProxyServiceConfiguration, value); } }
        public string LastResult { get { return GetProperty(() => LastResult); } set { SetProperty(() => LastResult, value); } }
    }
}
