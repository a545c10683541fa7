namespace FenlaVio.Grid
{
	/// <summary>
	/// Message that announces a main-grid event, carrying its sender and type.
	/// </summary>
	class MainGridMessage
	{
		public MainGridMessage(object sender, MainGridMessageType resizeType)
		{
			this.Sender = sender;
			this.MessageType = resizeType;
		}

		public object Sender { get; private set; }
		public MainGridMessageType MessageType { get; private set; }
	}
}
