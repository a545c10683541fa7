/*
 * Builds pairs that link localized display text to scan performance modes and scan completion
 * modes. For each enum there is a list that pairs text with value and a dictionary that maps value
 * to text. Each one is created on the first call and kept in a static field, so later calls return
 * the same instance. Because of this, the tools argument on later calls has no effect and the
 * strings stay in the language that was in use at the first call.
 */
using System.Collections.Generic;
using FenlaVio.Localization;
using BranoMex.Contracts;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;

namespace FenlaVio.Screens.Model
{
	public static class StaticListCreator
	{
		/// <summary>
		/// Cache for CreateOnScanPerformanceModeList; it stays null until the first call.
		/// </summary>
		private static List<KeyValuePair<string, ScanPerformanceMode>> onScanPerformanceModeList;
		/// <summary>
		/// Returns text and value pairs in display order, highest priority first.
		/// </summary>
		public static List<KeyValuePair<string, ScanPerformanceMode>> CreateOnScanPerformanceModeList(IApplicationTools tools)
		{
			return onScanPerformanceModeList ?? (onScanPerformanceModeList = new List<KeyValuePair<string, ScanPerformanceMode>>
			{
				new KeyValuePair<string, ScanPerformanceMode>(tools.GetString(GeneralControl.HighestPriority), ScanPerformanceMode.HighestPriority),
				new KeyValuePair<string, ScanPerformanceMode>(tools.GetString(GeneralControl.ReducedPriority), ScanPerformanceMode.ReducedPriority),
			});
		}

		private static Dictionary<ScanPerformanceMode, string> onScanPerformanceModeDictionary;
		/// <summary>
		/// Reverse lookup from a performance mode to its display text, built from the same two
		/// localized strings as the list.
		/// </summary>
		public static Dictionary<ScanPerformanceMode, string> CreateOnScanPerformanceModeDictionary(IApplicationTools tools)
		{
			return onScanPerformanceModeDictionary ?? (onScanPerformanceModeDictionary = new Dictionary<ScanPerformanceMode, string>
			{
				{ScanPerformanceMode.HighestPriority, tools.GetString(GeneralControl.HighestPriority)},
				{ScanPerformanceMode.ReducedPriority, tools.GetString(GeneralControl.ReducedPriority)},
			});
		}

		private static List<KeyValuePair<string, OnScanCompletionMode>> onScanCompletionModeList;
		/// <summary>
		/// Two of the four entries combine flags with bitwise OR, so picking "report and shutdown"
		/// yields ReportOnly | ComputerShutdown as one value.
		/// </summary>
		public static List<KeyValuePair<string, OnScanCompletionMode>> CreateOnScanCompletionModeList(IApplicationTools tools)
		{
			return onScanCompletionModeList ?? (onScanCompletionModeList = new List<KeyValuePair<string, OnScanCompletionMode>>
			{
				new KeyValuePair<string, OnScanCompletionMode>(tools.GetString(GeneralControl.ReportOnly), OnScanCompletionMode.ReportOnly),
				new KeyValuePair<string, OnScanCompletionMode>(tools.GetString(GeneralControl.ReportAndShutdown), OnScanCompletionMode.ReportOnly | OnScanCompletionMode.ComputerShutdown),
				new KeyValuePair<string, OnScanCompletionMode>(tools.GetString(GeneralControl.QuarantineDetections), OnScanCompletionMode.QuarantineDetections),
				new KeyValuePair<string, OnScanCompletionMode>(tools.GetString(GeneralControl.QuarantineAndShutdown), OnScanCompletionMode.QuarantineDetections | OnScanCompletionMode.ComputerShutdown),
			});
		}

		private static Dictionary<OnScanCompletionMode, string> onScanCompletionModeDictionary;
		/// <summary>
		/// Keys are the exact combined values used by the list, so a lookup finds text only for one
		/// of those four values; a value with any other set of flags has no entry.
		/// </summary>
		public static Dictionary<OnScanCompletionMode, string> CreateOnScanCompletionModeDictionary(IApplicationTools tools)
		{
			return onScanCompletionModeDictionary ?? (onScanCompletionModeDictionary = new Dictionary<OnScanCompletionMode, string>
			{
				{OnScanCompletionMode.ReportOnly, tools.GetString(GeneralControl.ReportOnly)},
				{OnScanCompletionMode.ReportOnly | OnScanCompletionMode.ComputerShutdown, tools.GetString(GeneralControl.ReportAndShutdown)},
				{OnScanCompletionMode.QuarantineDetections, tools.GetString(GeneralControl.QuarantineDetections)},
				{OnScanCompletionMode.QuarantineDetections | OnScanCompletionMode.ComputerShutdown, tools.GetString(GeneralControl.QuarantineAndShutdown)},
			});
		}
	}
}
