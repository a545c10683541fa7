/*
 * Holds one service's type, id and factory, and runs the factory only when asked, so a service is
 * created in a separate step from registration. The intended order is: construct, then
 * CreateService, then GetService. Before CreateService, GetService raises a WCF fault instead of
 * returning null. GetServiceName turns the ServiceId into a localized display name through the
 * caller's tools.
 */
using System;
using System.ServiceModel;
using BranoMex.Contracts.Server.Localization;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using BranoMex.Contracts.Server.Services;

namespace BranoMex.Contracts.Server.Services
{
    internal sealed class ServiceController
    {
        #region Public Properties

        public ServiceId ServiceId { get; }

        public Type Type { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores its arguments; the factory is not called here. Type is what the dispatcher
        /// later reads dependency attributes from.
        /// </summary>
        public ServiceController(Type type, ServiceId serviceId, Func<ServerTools, Service> serviceConstructor)
        {
            _serviceConstructor = serviceConstructor;
            ServiceId = serviceId;
            Type = type;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Calling this again replaces the held instance, and the previous instance is not stopped.
        /// </summary>
        public void CreateService(ServerTools tools)
        {
            _service = _serviceConstructor(tools);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// This null check is the only guard against using the controller before CreateService. The
        /// fault carries a ServiceWasNotCreated detail, and its reason text is that type's name.
        /// </summary>
        public IService GetService()
        {
            if (_service == null)
            {
                throw new FaultException<ServiceWasNotCreated>(new ServiceWasNotCreated(),
                    new FaultReason(typeof(ServiceWasNotCreated).Name));
            }

            return _service;
        }

        /// <summary>
        /// For an id missing from the switch, the expression is null, and the result then depends
        /// on what tools.GetString does with null.
        /// </summary>
        public string GetServiceName(IApplicationTools tools)
        {
            return tools.GetString(GetServiceNameExpression());
        }

        #endregion

        #region Fields

        /// <summary>
        /// Null until CreateService runs; set only there.
        /// </summary>
        private Service _service;
        private readonly Func<ServerTools, Service> _serviceConstructor;

        #endregion

        #region Private Methods

        /// <summary>
        /// Each new ServiceId needs a case here, otherwise its name expression is null. Three ids
        /// map to entries with different names: JobDispatcher to JobManager,
        /// CheckNewEnterpriseVersion to CheckNewVersionService, and RemoteComputersService to
        /// RemoteAccesibleService.
        /// </summary>
        private LocalString GetServiceNameExpression()
        {
            switch (ServiceId)
            {
                case ServiceId.A2UpateProxyManager:
                    return ServiceNames.A2UpateProxyManager;
                case ServiceId.ConnectionPool:
                    return ServiceNames.ConnectionPool;
                case ServiceId.Context:
                    return ServiceNames.Context;
                case ServiceId.DalManager:
                    return ServiceNames.DalManager;
                case ServiceId.DbBackupManagement:
                    return ServiceNames.DbBackupManagement;
                case ServiceId.Enterprise:
                    return ServiceNames.Enterprise;
                case ServiceId.Environment:
                    return ServiceNames.Environment;
                case ServiceId.JobDispatcher:
                    return ServiceNames.JobManager;
                case ServiceId.MailSender:
                    return ServiceNames.MailSender;
                case ServiceId.PostSender:
                    return ServiceNames.PostSender;
                case ServiceId.Reporting:
                    return ServiceNames.Reporting;
                case ServiceId.TaskManager:
                    return ServiceNames.TaskManager;
                case ServiceId.FileSynchronizationService:
                    return ServiceNames.FileSynchronizationService;
                case ServiceId.CheckNewEnterpriseVersion:
                    return ServiceNames.CheckNewVersionService;
                case ServiceId.ConfigurationProvider:
                    return ServiceNames.ConfigurationProvider;
                case ServiceId.ComputerInfoProvider:
                    return ServiceNames.ComputerInfoProvider;
                case ServiceId.UserInfoProvider:
                    return ServiceNames.UserInfoProvider;
                case ServiceId.SSLDaemon:
                    return ServiceNames.SSLDaemon;
                case ServiceId.PackageProvider:
                    return ServiceNames.PackageProvider;
                case ServiceId.LicenseProvider:
                    return ServiceNames.LicenseProvider;
                case ServiceId.NotificationProvider:
                    return ServiceNames.NotificationProvider;
                case ServiceId.UpdateProvider:
                    return ServiceNames.UpdateProvider;
                case ServiceId.StreamService:
                    return ServiceNames.StreamService;
                case ServiceId.CertificateProvider:
                    return ServiceNames.CertificateProvider;
                case ServiceId.QuickCommandService:
                    return ServiceNames.QuickCommandService;
                case ServiceId.ClientProvider:
                    return ServiceNames.ClientProvider;
                case ServiceId.QuarantineService:
                    return ServiceNames.QuarantineService;
                case ServiceId.ComputersManager:
                    return ServiceNames.ComputersManager;
                case ServiceId.RemoteComputersService:
                    return ServiceNames.RemoteAccesibleService;
                default:
                    return null;
            }
        }

        #endregion
    }
}
