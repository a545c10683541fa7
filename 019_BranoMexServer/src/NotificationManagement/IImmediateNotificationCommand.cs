namespace BranoMex.Server.NotificationManagement
{
    /// <summary>
    /// A notification command that is run at once through Execute.
    /// </summary>
    public interface IImmediateNotificationCommand
    {
        /// <summary>
        /// Выполнение команды
        /// </summary>
        void Execute();
    }
}
