/*
 * Gives each setting entry a string Guid. If the Guid is unset, null or empty when read, a new one
 * is created and kept.
 */
using System;
using BranoMex.Common.Extensions;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	public abstract class SettingEntry
	{
		private string _guid;

		public string Guid
		{
			get
			{
				if (_guid.IsNullOrEmpty())
					_guid = System.Guid.NewGuid().ToString();

				return _guid;
			}
			set { _guid = value; }
		}
	}
}
