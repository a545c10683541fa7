using System;

namespace BranoMex.Server.Communications
{
    /// <summary>
    /// Регулирует отправку данных
    /// </summary>
    public interface IThrottler : IDisposable
    {
        /// <summary>
        /// Проверка на превышения
        /// </summary>
        bool IsLimitExceeded(string connectionId);

        /// <summary>
        /// Действие при успешном подключении
        /// </summary>
        event EventHandler<AcceptDataEventArgs> AcceptData;
    }
}
