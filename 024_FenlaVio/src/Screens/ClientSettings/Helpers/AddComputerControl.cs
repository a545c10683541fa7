namespace FenlaVio.Localization
{
	using BranoMex.Localization;

	/// <summary>
	/// Texts of adding computers found on the network (ComputersListScreen.AddFromNetwork).
	/// </summary>
	public static class AddComputerControl
	{
		public static readonly LocalString NotFoundComputers = new LocalString{ Key = "NotFoundComputers", DefaultValue = @"No new computers were found on the network.", Section = typeof(AddComputerControl).Name};
	}
}
