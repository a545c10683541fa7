/*
 * Disposable update service contract: start an update, ask whether it is busy, get the installer
 * path and observe progress events.
 */
using BranoMex.Autoupdate.Manager;
using System;

namespace BranoMex.Autoupdate.Service
{
	public interface IUpdateService : IDisposable
    {
        event EventHandler<UpdateProgressArgs> ProgressChanged;

		string GetInstallerPath();

        bool IsBusy();

        void InitiateUpdate();
    }
}
