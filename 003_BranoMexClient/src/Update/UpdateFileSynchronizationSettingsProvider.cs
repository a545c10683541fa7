/*
 * Supplies synchronization settings backed by the proxy's application configuration: the last
 * update check time is kept as a string in a configuration entry, and the short name is returned
 * as given.
 */
using System;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Client.Update {
	public sealed class UpdateFileSynchronizationSettingsProvider : ISynchronizationSettingsProvider {
		private readonly ApplicationShortName _applicationShortName;
		private readonly Proxy _proxy;
		private readonly Configuration<ApplicationConfigEntry> _configuration;

		public UpdateFileSynchronizationSettingsProvider(Proxy proxy, ApplicationShortName applicationShortName) {
			_applicationShortName = applicationShortName;
			_proxy = proxy;
			_configuration = proxy.ApplicationConfiguration;
		}

		public void Save() {
			_proxy.SaveApplicationConfiguration();
		}

		public void SetLastCheckTime(DateTime time) {
			// Only updates the entry in _configuration; storing it through the proxy is the
			// separate Save call.
			_configuration[ApplicationConfigEntry.Update.LastChecktime].Value = ApplicationConfigEntry.DateTimeToString(time);
		}

		public DateTime GetLastCheckTime() {
			var configEntry = _configuration[ApplicationConfigEntry.Update.LastChecktime];
			// Reads back through the converter paired with DateTimeToString.
			return ApplicationConfigEntry.StringToDateTime(configEntry.Value);
		}

		public ApplicationShortName GetApplicationShortName() {
			return _applicationShortName;
		}
	}
}
