/*
 * Fills one ReportGridComputer from one of three sources: a stored report computer record, a grid
 * computer, or an antimalware properties model. The Add and Load methods write straight into a
 * single instance created in the constructor and return the builder for chaining. When more than
 * one is called, fields are copied in call order, so a later call overwrites any field both set.
 * Build hands back that same instance.
 */
using BranoMex.Client;
using BranoMex.Contracts;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Reporting
{
    public class ReportGridComputerBuilder
    {
        /// <summary>
        /// One object is created per builder, and every method mutates it. Build returns it without
        /// copying, so changes made after Build show up in the object already handed out.
        /// </summary>
        private readonly ReportGridComputer _reportGridComputer;

        public ReportGridComputerBuilder()
        {
            _reportGridComputer = new ReportGridComputer();
        }

        /// <summary>
        /// Only ID, domain, IP and name are set here; every other field keeps whatever an earlier
        /// call or the default left. If the id is wider than int, the explicit cast keeps only its
        /// low 32 bits in an unchecked context.
        /// </summary>
        public ReportGridComputerBuilder AddReportComputer(ReportComputer reportComputer)
        {
            _reportGridComputer.ID = (int) reportComputer.ReportComputerId;
            _reportGridComputer.Domain = reportComputer.Domain;
            _reportGridComputer.IP = reportComputer.IP;
            _reportGridComputer.Name = reportComputer.HostName;
            return this;
        }

        /// <summary>
        /// Copies the grid computer's values across as they are, with no localizing, and covers far
        /// more fields than AddReportComputer.
        /// </summary>
        public ReportGridComputerBuilder AddGridComputer(IGridComputer gridComputer)
        {
            _reportGridComputer.ID = gridComputer.ID;
            _reportGridComputer.Domain = gridComputer.Domain;
            _reportGridComputer.FileGuard = gridComputer.FileGuard;
            _reportGridComputer.SurfProtection = gridComputer.SurfProtection;
            _reportGridComputer.BehaviorBlocker = gridComputer.BehaviorBlocker;
            _reportGridComputer.IP = gridComputer.IP;
            _reportGridComputer.Name = gridComputer.Name;
            _reportGridComputer.OperationSystem = gridComputer.OperationSystem;
            _reportGridComputer.StatusText = gridComputer.StatusText;
            _reportGridComputer.Version = gridComputer.Version;
            _reportGridComputer.ConnectionStatus = gridComputer.ConnectionStatus;
            _reportGridComputer.EditedSettings = gridComputer.EditedSettings;
            _reportGridComputer.Issues = gridComputer.Issues;
            _reportGridComputer.LastConnected = gridComputer.LastConnected;
            _reportGridComputer.LastMalwareDetection = gridComputer.LastMalwareDetection;
            _reportGridComputer.LastScan = gridComputer.LastScan;
            _reportGridComputer.LastUpdate = gridComputer.LastUpdate;
            _reportGridComputer.LastUser = gridComputer.LastUser;
            _reportGridComputer.LastUserGroup = gridComputer.LastUserGroup;
            _reportGridComputer.License = gridComputer.License;
            _reportGridComputer.MemberOfGroup = gridComputer.MemberOfGroup;
            _reportGridComputer.Protection = gridComputer.Protection;
            _reportGridComputer.InfectionsLastDay = gridComputer.InfectionsLastDay;
            _reportGridComputer.InfectionsLastWeek = gridComputer.InfectionsLastWeek;
            _reportGridComputer.InfectionsLastMonth = gridComputer.InfectionsLastMonth;
            return this;
        }

        public ReportGridComputerBuilder LoadModelToViewModel(AntimalwareProperties propertiesModel)
        {
            // The localizer comes from the DevExpress default ServiceContainer, so one must be
            // registered there before this method is called. It turns the connection, protection,
            // surf protection, file guard and behavior blocker values into display strings.
            var localize = ServiceContainer.Default.GetService<IGridLocalizer>();
            // This is the same explicit int cast as in AddReportComputer.
            _reportGridComputer.ID = (int) propertiesModel.ComputerId;
            _reportGridComputer.Name = propertiesModel.Name;
            _reportGridComputer.Domain = propertiesModel.Domain;
            _reportGridComputer.IP = propertiesModel.IP;
            _reportGridComputer.OperationSystem = propertiesModel.OperationSystem;
            _reportGridComputer.Version = propertiesModel.Version;
            _reportGridComputer.License = propertiesModel.License;
            _reportGridComputer.MemberOfGroup = propertiesModel.MemberOfGroup;
            _reportGridComputer.LastUser = propertiesModel.LastUser;
            _reportGridComputer.LastUserGroup = propertiesModel.LastUserGroup;

            _reportGridComputer.StatusText = propertiesModel.StatusText;
            _reportGridComputer.ConnectionStatus = localize.GetTableString(propertiesModel.Connection);
            _reportGridComputer.LastConnected = propertiesModel.LastConnected;
            _reportGridComputer.Protection = localize.GetTableString(propertiesModel.Protection);
            _reportGridComputer.SurfProtection = localize.GetTableString(propertiesModel.SurfProtection);
            _reportGridComputer.FileGuard = localize.GetTableString(propertiesModel.FileGuard);
            _reportGridComputer.BehaviorBlocker = localize.GetTableString(propertiesModel.BehaviorBlocker);
            _reportGridComputer.LastUpdate = propertiesModel.LastUpdate;
            _reportGridComputer.LastScan = propertiesModel.LastScan;
            _reportGridComputer.LastMalwareDetection = propertiesModel.LastMalwareDetection;
            _reportGridComputer.EditedSettings = propertiesModel.SettingsChanged;
            _reportGridComputer.InfectionsLastDay = propertiesModel.InfectionsLastDay;
            _reportGridComputer.InfectionsLastWeek = propertiesModel.InfectionsLastWeek;
            _reportGridComputer.InfectionsLastMonth = propertiesModel.InfectionsLastMonth;
            // Issues is written only when the model has a value. Otherwise the field keeps what it
            // held before, for example a value from an earlier AddGridComputer call.
            if (propertiesModel.Issues != null)
            {
                // This is a direct cast, so the registered localizer must also implement
                // IReportLocalizer, or an InvalidCastException is thrown.
                var rLocalize = (IReportLocalizer) localize;
                _reportGridComputer.Issues = rLocalize.GetLocalizedString(propertiesModel.Issues.Value);
            }
            return this;
        }

        /// <summary>
        /// Returns the shared instance, so calling Build twice gives the same object.
        /// </summary>
        public ReportGridComputer Build()
        {
            return _reportGridComputer;
        }
    }
}
