using System;
using BranoMex.Contracts.Server.Services;
using BranoMex.Messages.Structures;

namespace BranoMex.Server.Communications
{
    /// <summary>
    /// Registered under ServiceId.SslDaemonProvider, so other services resolve it by that id.
    /// </summary>
    [ServiceId(ServiceId.SslDaemonProvider)]
    public interface ISSLDaemonProvider       //Предоставляет информацию об SSL подключениях, а также отсылает запросы
    {
        /// <summary>
        /// Текущие подключенные пользователи
        /// </summary>
        ComputerInfo[] Clients { get; }
        /// <summary>
        /// Подключен ил компьютер
        /// </summary>
        bool IsComputerConnected(ComputerInfo computerInfo);
        /// <summary>
        /// Подключен ли компьютер
        /// </summary>
        bool IsComputerConnected(long computerId);
        /// <summary>
        /// Подключен ли компьюетр
        /// </summary>
        /// <param name="domainOrWorkgroup">Домен</param>
        /// <param name="computerName">Имя компьютера</param>
        bool IsComputerConnected(string domainOrWorkgroup, string computerName);
        /// <summary>
        /// Полчить информацию о компьютере
        /// </summary>
        ComputerInfo GetComputerInfo(long computerId);
        /// <summary>
        /// Получить информацию о компьютернет
        /// </summary>
        ComputerInfo GetComputerInfoByComputerId(long computerId);
        /// <summary>
        /// Отключиться
        /// </summary>
        void Disconnect(ComputerInfo computerInfo);
        /// <summary>
        /// Отключиться
        /// </summary>
        void Disconnect(long computerId);
        /// <summary>
        /// Отправка сообщения
        /// </summary>
        void SendMessage(ComputerInfo computerInfo, string requestMessage);
        /// <summary>
        /// Добавить обработчик сканирования
        /// </summary>
        void AddScanHandler(long computerId, Func<LogInfo, long, long> scanHandler);

        /// <summary>
        /// Asks the given computer to report its client information.
        /// </summary>
        void SendClientInfoRequest(ComputerInfo computerInfo);
        /// <summary>
        /// Asks the given computer to report its EAM information.
        /// </summary>
        void SendEamInfoRequest(ComputerInfo computerInfo);
        /// <summary>
        /// Asks the given computer to report its token information.
        /// </summary>
        void SendTokenInfoRequest(ComputerInfo computerInfo);
    }
}
