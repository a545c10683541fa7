/*
 * Proxy-service configuration that tracks its own edits. Each setter returns early when the new
 * value equals the current one; otherwise it stores the value and sets IsChanged, and every setter
 * except StartAutomatically also sets IsNeedRestart. Port, Bind, ProxyAddress and ProxyUsername
 * compare case-insensitively, so a change in letter case alone is neither stored nor flagged,
 * while ProxyPassword compares ordinally. AcceptChanges clears both flags.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public class UpdateProxyServiceConfiguration
	{
		private string _port; 
		private string _bind;
		private bool _isUseProxy;
		private string _proxyAddress;
		private string _proxyUsername;
		private string _proxyPassword;
		private bool _startAutomatically;

		/// <summary>
		/// Has Configuration been modified
		/// </summary>
		public bool IsChanged { get; private set; }

		/// <summary>
		/// Is need restart UpdateProxyService
		/// </summary>
		public bool IsNeedRestart { get; private set; }


		/// <summary>
		/// DataContractSerializer assigns DataMember properties through these setters. A freshly
		/// deserialized instance therefore reports the flags as true whenever a loaded value
		/// differs from null or false, and AcceptChanges gives a clean baseline.
		/// </summary>
		[DataMember]
		public bool UseProxy
		{
			get { return _isUseProxy; }
			set
			{
				if (_isUseProxy == value)
					return;

				_isUseProxy = value;
				IsChanged = true;
				IsNeedRestart = true;
			}
		}
		[DataMember]
		public string Port 
		{
			get { return _port; }
			set 
			{ 
				if (String.Compare(_port, value, StringComparison.InvariantCultureIgnoreCase) == 0)
					return;

				_port = value;
				IsChanged = true;
				IsNeedRestart = true;
			}
		}
		

		[DataMember]
		public string Bind
		{
			get { return _bind; }
			set
			{
				if (String.Compare(_bind, value, StringComparison.InvariantCultureIgnoreCase) == 0)
					return;

				_bind = value;
				IsChanged = true;
				IsNeedRestart = true;
			}
		}

		[DataMember]
		public string ProxyAddress
		{
			get { return _proxyAddress; }
			set
			{
				if (String.Compare(_proxyAddress, value, StringComparison.InvariantCultureIgnoreCase) == 0)
					return;

				_proxyAddress = value;
				IsChanged = true;
				IsNeedRestart = true;
			}
		}

		[DataMember]
		public string ProxyUsername
		{
			get { return _proxyUsername; }
			set
			{
				if (String.Compare(_proxyUsername, value, StringComparison.InvariantCultureIgnoreCase) == 0)
					return;

				_proxyUsername = value;
				IsChanged = true;
				IsNeedRestart = true;
			}
		}

		[DataMember]
		public string ProxyPassword
		{
			get { return _proxyPassword; }
			set
			{
				if (String.Compare(_proxyPassword, value, StringComparison.Ordinal) == 0)
					return;

				_proxyPassword = value;
				IsChanged = true;
				IsNeedRestart = true;
			}
		}


		/// <summary>
		/// This setter sets only IsChanged, so toggling auto-start by itself does not request a
		/// restart.
		/// </summary>
		[DataMember]
		public bool StartAutomatically
		{
			get { return _startAutomatically; }
			set
			{
				if (_startAutomatically == value)
					return;

				_startAutomatically = value;
				IsChanged = true;
			}
		}
		

		/// <summary>
		/// Resets the <see cref="IsChanged"/> and <see cref="IsNeedRestart"/> flags to false
		/// </summary>
		public void AcceptChanges()
		{
			IsChanged = false;
			IsNeedRestart = false;
		}
	}
}
