/*
 * Adds credential handling and the start of deployment on top of the shared base. It wraps a
 * Deploy workflow whose Options hold two Identification objects: the network one, used for the
 * remote admin, and the administrator one, used for the local admin. The constructor fills in
 * missing credentials from the server configuration. The four credential properties then read and
 * write those same objects directly. StartDeploy copies the workflow's targets into new task
 * arguments, then has the server create a deploy task and execute it.
 */
using System.Collections.Generic;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Workflow.Definitions;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using BranoMex.Entities.Db.Config;
using BranoMex.Common.Utility;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    using Deploy = FenlaVio.Workflow.Definitions.Deploy;

    public class BaseDeployService : BaseDeployPackageService, IBaseDeployService
    {

        /// <summary>
        /// Workflow shared with the wizard; the credential properties and StartDeploy read and
        /// change its Options.
        /// </summary>
        protected readonly Deploy Workflow;

       
        public string RemoteAdminUser
        {
            get { return Workflow.Options.NetworkIdentification.Identification.GetFullUserName(); }
            set
            {

                // A null value makes Trim throw. A blank or whitespace-only value becomes a single
                // space, so the logon type is still switched and a one-space user name is stored.
                var userName = value.Trim();

                if (string.IsNullOrEmpty(userName))
                {
                    userName = " ";
                }

                if( string.IsNullOrEmpty(userName) ) return;

                // Any remote user assignment switches the logon type to LogonNewCredentials before
                // the name is set.
                Workflow.Options.NetworkIdentification.Identification.LogonType = LogonType.LogonNewCredentials;
                Workflow.Options.NetworkIdentification.Identification.SetRemoteAdminUser(userName);
            }
        }

        public string RemoteAdminPassword
        {
            get { return Workflow.Options.NetworkIdentification.Identification.Password; }
            set { Workflow.Options.NetworkIdentification.Identification.Password = value; }
        }
        
        public string LocalAdminUser
        {
            get { return Workflow.Options.AdministratorIdentification.GetFullUserName(); }
            set { Workflow.Options.AdministratorIdentification.UserName = value; }
        }
        public string LocalAdminPassword
        {
            get { return Workflow.Options.AdministratorIdentification.Password; }
            set { Workflow.Options.AdministratorIdentification.Password = value; }
        }


        /// <summary>
        /// The base constructor runs first, and LoadDefaultCredentials relies on that. Its fallback
        /// uses GetDefaultDomainOrWorkgroup from the base class.
        /// </summary>
        protected BaseDeployService(IGuiContext context, Deploy work)
            : base(context)
        {
            Workflow = work;
            LoadDefaultCredentials(context, work);
        }



        public void StartDeploy(List<Computer> computers, ScreenController screenController)
        {
            // The computers passed in replace the workflow's target computers, while the group
            // targets are taken unchanged from the workflow.
            var taskArguments = new DeployTaskArguments(Operation.Deploy, new List<OperationArgumentValue>());
            Workflow.Options.Targets.Computers = computers;
            taskArguments.Targets.Computers = Workflow.Options.Targets.Computers;
            taskArguments.Targets.ComputerGroups = Workflow.Options.Targets.ComputerGroups;
            
            // If network identification is not in use, the administrator identification is passed
            // as both the local and the remote credentials.
            Identification remoteId = Workflow.Options.NetworkIdentification.IsUsed ? Workflow.Options.NetworkIdentification.Identification : Workflow.Options.AdministratorIdentification ;
            // RunTask creates the task on the server. The callback then executes it with the
            // administrator identification, the chosen remote identification and the created task.
            Context.RunTask(s => s.CreateDeployTask(taskArguments), screenController, DeployScreen.StartingDeployment,
                task => Context.Proxy.Executor.Execute(s => s.ExecuteDeployTask(new RunDeployTaskArguments(Workflow.Options.AdministratorIdentification, remoteId , task))));
        }

        /// <summary>
        /// Each identification is filled only while GetFullUserName returns null, so credentials
        /// already in the workflow are left alone. Stored passwords are trimmed, and Trim throws if
        /// a stored password value is null.
        /// </summary>
        private void LoadDefaultCredentials(IGuiContext context, Deploy work)
        {
            var serverConfig = context.Proxy.ApplicationConfiguration;
            var localAdminUser = serverConfig[ApplicationConfigEntry.Deploy.LocalAdminUsername].Value;
            var localAdminPassword = serverConfig[ApplicationConfigEntry.Deploy.LocalAdminPassword].Value;
            var remoteAdminUser = serverConfig[ApplicationConfigEntry.Deploy.RemoteAdminUsername].Value;
            var remoteAdminPassword = serverConfig[ApplicationConfigEntry.Deploy.RemoteAdminPassword].Value;


            if (work.Options.AdministratorIdentification.GetFullUserName() == null && !string.IsNullOrEmpty(localAdminUser))
            {
                work.Options.AdministratorIdentification.SetLocalAdminUser(localAdminUser);
                work.Options.AdministratorIdentification.Password = localAdminPassword.Trim();
            }

            // The remote user is filled in only when the workflow has none yet.
            if (work.Options.NetworkIdentification.Identification.GetFullUserName() != null) return;

            if (string.IsNullOrEmpty(remoteAdminUser))
            {
                // With no stored remote user, the user is set to the local domain or workgroup
                // name plus a backslash, and no password is set. For example, ("OFFICE", false)
                // gives "OFFICE\".
                work.Options.NetworkIdentification.Identification.SetRemoteAdminUser(GetDefaultDomainOrWorkgroup().Item1 + "\\");
            }
            else
            {
                work.Options.NetworkIdentification.Identification.SetRemoteAdminUser(remoteAdminUser);
                work.Options.NetworkIdentification.Identification.Password = remoteAdminPassword.Trim();
            }
        }
    }
}
