using BranoMex.Localization;

namespace FenlaVio.Localization
{
	/// <summary>
	/// Localized Texts in Scan Dialog
	/// </summary>
	public static class ScanDialog
	{
		/// <summary>
		/// This is one of several "Title" keys, and the ScanDialog section distinguishes it.
		/// </summary>
		public static readonly LocalString Title = new LocalString() { Key = "Title", DefaultValue = "Scan", Section = typeof(ScanDialog).Name };
	}
}
