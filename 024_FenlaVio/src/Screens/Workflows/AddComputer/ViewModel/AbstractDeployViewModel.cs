/*
 * Adds remote and local administrator credentials to the key and anti-malware state of the base
 * view model, for screens that deploy to computers. The credentials come from the same service
 * object, seen through IBaseDeployService. LoadData copies them in after the base values,
 * GetOperationCanBeExcecuted needs all four to be filled, and SaveSettings writes them back after
 * the base key.
 */
using FenlaVio.Context;
using FenlaVio.Screens.Workflows.AddComputer.Service;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public class AbstractDeployViewModel : AbstractDeployPackageViewModel
    {
        /// <summary>
        /// This is the same service instance given to the constructor, cast to the deploy
        /// interface. Every credential read and write goes through it.
        /// </summary>
        protected IBaseDeployService DeployService => DeployPackageService as IBaseDeployService;

        /// <summary>
        /// The constructor is protected, so only derived view models build this class.
        /// </summary>
        protected AbstractDeployViewModel(IGuiContext context, IBaseDeployPackageService packageService) : base(context, packageService) { }

        #region Public Fields
        public string RemoteAdminUser
        {
            get
            {
                return GetProperty(() => RemoteAdminUser);
            }
            set
            {
                SetProperty(() => RemoteAdminUser, value, UpdateOperationCanBeExcecuted);
            }
        }

        public string RemoteAdminPassword
        {
            get
            {
                return GetProperty(() => RemoteAdminPassword);
            }
            set
            {
                SetProperty(() => RemoteAdminPassword, value, UpdateOperationCanBeExcecuted);
            }
        }

        public string LocalAdminUser
        {
            get
            {
                return GetProperty(() => LocalAdminUser);
            }
            set
            {
                SetProperty(() => LocalAdminUser, value, UpdateOperationCanBeExcecuted);
            }
        }

        public string LocalAdminPassword
        {
            get
            {
                return GetProperty(() => LocalAdminPassword);
            }
            set
            {
                SetProperty(() => LocalAdminPassword, value, UpdateOperationCanBeExcecuted);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Combines the base rule (key plus anti-malware version) with four non-empty credential
        /// strings. A single empty field disables the operation.
        /// </summary>
        protected override bool GetOperationCanBeExcecuted()
        {
            return
                base.GetOperationCanBeExcecuted()
                && !string.IsNullOrEmpty(RemoteAdminUser)
                && !string.IsNullOrEmpty(RemoteAdminPassword)
                && !string.IsNullOrEmpty(LocalAdminUser)
                && !string.IsNullOrEmpty(LocalAdminPassword);
        }

        /// <summary>
        /// Base values load first. The explicit update at the end catches the case where the
        /// credential setters changed nothing and so fired no callback.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            RemoteAdminUser = DeployService.RemoteAdminUser;
            RemoteAdminPassword = DeployService.RemoteAdminPassword;
            LocalAdminUser = DeployService.LocalAdminUser;
            LocalAdminPassword = DeployService.LocalAdminPassword;
            UpdateOperationCanBeExcecuted();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Saves the key through the base method, then the four credentials, to the shared service.
        /// </summary>
        public override void SaveSettings()
        {
            base.SaveSettings();
            DeployService.RemoteAdminUser = RemoteAdminUser;
            DeployService.RemoteAdminPassword = RemoteAdminPassword;
            DeployService.LocalAdminUser = LocalAdminUser;
            DeployService.LocalAdminPassword = LocalAdminPassword;
        }
        #endregion
    }
}
