using BranoMex.Messages.Structures;

namespace BranoMex.Server.Communications
{
    /// <summary>
    /// Handles messages that arrive from managed computers over their connections.
    /// </summary>
    internal interface IIncomeMessagesManager
    {
        void ProcessIncomeMessage(ComputerInfo computerInfo, string content);   //Обрабатывает сообщения, которые приходят от компьютеров
    }
}
