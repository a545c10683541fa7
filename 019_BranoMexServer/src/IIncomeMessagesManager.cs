/*
 * Declares a single operation that handles a raw received string together with the ComputerInfo it
 * is associated with.
 */
using BranoMex.Client.ComputerStatus;
using BranoMex.Common.ComputerStatus;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Services.Scaner;
using BranoMex.Interop.Logger;
using BranoMex.Server.DataAccess;
using BranoMex.Server.Managers.Impl;

namespace BranoMex.Server
{
    internal interface IIncomeMessagesManager
    {
        void ProcessIncomeMessage(string recievedData, ComputerInfo computerInfo);
    }
}
