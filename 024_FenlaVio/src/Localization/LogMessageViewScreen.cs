/*
 * Declares the labels of a log message view: a back-to-list caption plus headings such as Type,
 * Time, Message, Details and Source. Each Section is typeof(LogMessageViewScreen).Name, so the
 * keys Copy and Message, which other classes here also use, carry a different section from their
 * namesakes.
 */
using System;
using System.Windows;
using BranoMex.Localization;
 
 namespace FenlaVio.Localization {
 
 	public static class LogMessageViewScreen {
 		public static readonly LocalString BackToList = new LocalString {Key= "BackToList", DefaultValue = "Back to list", Section = typeof(LogMessageViewScreen).Name};
 		public static readonly LocalString Type = new LocalString {Key= "Type", DefaultValue = "Type", Section = typeof(LogMessageViewScreen).Name};
		/// <summary>
		/// Unlike its neighbours, this default text ends with a colon.
		/// </summary>
		public static readonly LocalString Computers = new LocalString {Key= "Computers", DefaultValue = "Computers:", Section = typeof(LogMessageViewScreen).Name};
		public static readonly LocalString Time = new LocalString {Key= "Time", DefaultValue = "Time", Section = typeof(LogMessageViewScreen).Name};
		public static readonly LocalString Message = new LocalString {Key= "Message", DefaultValue = "Message", Section = typeof(LogMessageViewScreen).Name};
		public static readonly LocalString Details = new LocalString { Key = "Details", DefaultValue = "Details", Section = typeof(LogMessageViewScreen).Name };
		public static readonly LocalString Source = new LocalString { Key = "Source", DefaultValue = "Source", Section = typeof(LogMessageViewScreen).Name };
		public static readonly LocalString Copy = new LocalString { Key = "Copy", DefaultValue = "Copy", Section = typeof(LogMessageViewScreen).Name };
	}
 	
 }
