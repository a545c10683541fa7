/*
 * Defines a disposable update manager that exposes update and proxy settings and reports progress
 * through an event. It offers calls to initiate an update, run an installer and change settings.
 */
using System;
using BranoMex.Autoupdate.Service;
using BranoMex.Contracts;

namespace BranoMex.Autoupdate.Manager
{
    public interface IUpdateManager : IDisposable
    {
        IUpdateSettings Settings { get; }
        IProxySettings ProxySettings { get; }

        event EventHandler<UpdateProgressArgs> ProgressChanged;

        void InitiateUpdate();
        void StartUpdate(string fullInstallerPath, bool silentInsallation = false);
        void UpdateSettings(string feed, bool useProxy, string proxyAddress, string proxyUser, string proxyPassword);
    }
}
