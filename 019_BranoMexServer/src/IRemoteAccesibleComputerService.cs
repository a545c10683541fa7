/*
 * Declares a service with only a start and a stop operation; the interface itself sets no call
 * order and says nothing about repeated calls.
 */
using System.ServiceModel;
using BranoMex.Contracts.Server.Services;
using BranoMex.Dal.Entities;
using BranoMex.Dal.Entity;
using nsoftware.IPWorks;
using CallbackServiceClient = BranoMex.Client.Communication.CallbackServiceClient;
using BranoMex.Common;
using BranoMex.Common.Communication;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Enums;
using BranoMex.Messages;
using BranoMex.Messages.Commands;
using BranoMex.Messages.Enums;
using BranoMex.Messages.Structures;

namespace BranoMex.Server
{
    public interface IRemoteAccesibleComputerService
    {
        void Start();
        void Stop();
    }
}
