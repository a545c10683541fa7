/*
 * Disposable wrapper over a WCF ServiceHost, its endpoint Uri and the instance; T is covariant.
 */
using System;
using System.ServiceModel;

namespace BranoMex.Contracts.Server.Services
{
    public interface IServiceHost<out T>  : IDisposable    
    {
        ServiceHost Host { get; }
        Uri EndpointAddress { get; } 
        T Instance { get; }
    }
}
