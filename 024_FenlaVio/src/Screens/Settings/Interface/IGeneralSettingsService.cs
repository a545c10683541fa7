namespace FenlaVio.Screens.Settings.Interface {
    using System.Collections.Generic;
    using FenlaVio.Screens.Settings.Model;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.Config;
    using BranoMex.Entities.FriendlyProperties;

    /// <summary>
    /// The server settings the Options screen reads and stores, and the update proxy service it
    /// controls.
    /// </summary>
    public interface IGeneralSettingsService {
        UpdateProxyModel GetUpdateProxyModel();
        string GetUpateProxyName();
        void UpdateProxyServiceChangeStatus(ServiceStatus newStatus);
        void StartUpdateUpdateProxyStatus();
        void StopUpdateUpdateProxyStatus();
        /// <summary>
        /// The proxy status is changed, polled and saved through the separate calls above and here.
        /// </summary>
        void UpdateProxySaveConfiguration(UpdateProxyModel model);
        Configuration<ApplicationConfigEntry> GetApplicationConfiguration();
        void SaveApplicationConfiguration(ApplicationConfigEntry entry, string value);
        /// <summary>
        /// This stores several entries in one call. All values, single or many, are passed as text.
        /// </summary>
        void SaveApplicationConfigurations(Dictionary<ApplicationConfigEntry, string> configurations);
    }
}
