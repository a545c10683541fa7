/*
 * Holds one host entry: a host name, an integer mode, the time it was added, and the IManaged
 * flag. Unlike SettingEntry, its Guid is a plain property with no generated default.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using BranoMex.Common;
using BranoMex.Common.Attributes;
using BranoMex.Common.Extensions;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	public class SurfHost : BranoMex.Entities.Communication.ComputerSettings.IManaged
	{
		public string Guid { get; set; }
		public string HostName { get; set; }
		public int Mode { get; set; }
		public DateTime AddedTime { get; set; }

		public bool IsManaged { get; set; }
	}
}
