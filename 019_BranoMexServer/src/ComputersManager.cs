using System;
using System.Collections.Generic;
using System.Linq;

using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;

using BranoMex.Log;
using BranoMex.Messages.Structures;
using static BranoMex.Server.Extensions;

// ReSharper disable once CheckNamespace
namespace BranoMex.Server
{
    [ServiceId(ServiceId.ComputersManager)]
    public class ComputersManager : PublicService, IComputersManager
    {
        /// <summary>
        /// Returns a snapshot copy of the list, so callers can enumerate it while Add, Remove or
        /// Clear change the underlying list.
        /// </summary>
        public ComputerInfo[] Clients
        {
            get { lock (_clients) return _clients.ToArray(); }
        }

        public ComputersManager(ServerTools tools)
            : base(tools)
        {
            _clients = new List<ComputerInfo>();
        }

        /// <summary>
        /// Возвращает id подключенных компьюетров или пустой список
        /// </summary>
        public IList<long> GetConnectedComputersIDsList()
        {
            // Clients is never null here, since the getter always builds a new array; an empty
            // list is returned when no computers are registered.
            if (Clients == null || !Clients.Any())
                return new List<long>();

            // Entries with a negative ComputerId are left out; IsComputerConnected also treats
            // negative ids as not connected.
            return Clients
                .Where(c => c.ComputerId >= 0)
                .Select(r => r.ComputerId).ToList();
        }

        /// <summary>
        /// Возвращаем информацию о компьютере по connectionId или null, если нет в списке
        /// </summary>
        public ComputerInfo GetComputerInfoByConnectionId(string connectionId)
        {
            return Clients.FirstOrDefault(r => r.ConnectionId == connectionId);
        }

        /// <summary>
        /// Добавляем обработчик сканирования для компьютера.
        /// </summary>
        /// <param name="computerId">Id компьютера, которому будем делать сканирование.</param>
        /// <param name="scanHandler">Метод</param>
        public void AddScanHandler(long computerId, Func<LogInfo, long, long> scanHandler)
        {
            // Only the first entry with this id gets the handler. If no such computer is
            // registered, the call does nothing.
            var comp = Clients.FirstOrDefault(r => r.ComputerId == computerId);
            if (comp != null)
            {
                comp.OnScanMessageRecieved = scanHandler;
            }
        }

        /// <summary>
        /// Метод возвращает соединена ли пара компьютер-сервер
        /// </summary>
        /// <param name="computerId">Id компьютера</param>
        /// <returns>True, если соединен, false в противном случае</returns>
        public bool IsComputerConnected(long computerId)
        {
            // A negative id never counts as connected, whatever entries exist.
            if (computerId < 0)
                return false;

            ComputerInfo ci = GetComputerInfoByComputerId(computerId);

            // A computer counts as connected only if it has a non-empty ConnectionId and is
            // authorised.
            return ( ci != null && !String.IsNullOrEmpty(ci.ConnectionId) && ci.IsAuthorized );
        }

        /// <summary>
        /// Метод возвращает соединен ли компьютер по его имени в рабочей группе или домене
        /// </summary>
        /// <param name="domainOrWorkgroup">Домен или рабочая группа, если пустая, то возвращает false</param>
        /// <param name="computerName">Имя комьютера</param>
        /// <returns>True, если соединен, false, в противном случае</returns>
        public bool IsComputerConnected(string domainOrWorkgroup, string computerName)
        {
            // Both the name and the domain or workgroup are compared ignoring case under the
            // invariant culture.
            ComputerInfo ci = Clients.FirstOrDefault(
                comp => comp.ComputerName.EqualsInvariantCultureIgnoreCase(computerName) && comp.DomainName.EqualsInvariantCultureIgnoreCase(domainOrWorkgroup));

            // Unlike the id overload, this does not check IsAuthorized, so an unauthorised
            // computer with a connection id still counts as connected.
            return ( ci != null ) && !String.IsNullOrEmpty(ci.ConnectionId);
        }

        public void Clear()
        {
            lock (_clients) _clients.Clear();
        }

        public void Remove(ComputerInfo computerInfo)
        {
            lock (_clients) _clients.Remove(computerInfo);
        }

        public void Add(ComputerInfo computerInfo)
        {
            lock (_clients) _clients.Add(computerInfo);
        }

        public ComputerInfo GetComputerInfoByComputerId(long computerId)
        {
            return Clients.FirstOrDefault(entry => entry.ComputerId == computerId);
        }

        private readonly List<ComputerInfo> _clients;
    }
}
