using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
	/// <summary>
	/// A custom scan: the paths and objects to scan, and the file extension filter.
	/// </summary>
	[Serializable]
	[DataContract]
	public class CustomScanParameters : ScanParameters
	{
		/// <summary>
		/// Unlike the group settings, the switches here are plain bool, so there is no unset state
		/// and a new object starts with all of them false, while the lists start null. Binary
		/// serialization through Serializable copies these fields directly, skipping the setters,
		/// so the field names are part of that format.
		/// </summary>
		private List<string> _scanPaths;
		private bool _scanActiveRootkits;
		private bool _scanActiveMalware;
		private bool _scanMalwareTraces;
		private bool _detectPups;
		private bool _scanCompressedArchives;
		private bool _scanMailArchives;
		private bool _scanNtfsDateStreams;
		private bool _useFileExtensionFilter;
		private bool _useDirectDiskAccess;
		private List<string> _includedExtensions;
		private List<string> _excludedExtensions;
		private bool _useIncludedExtensions;

		/// <summary>
		/// DataContractSerializer fills DataMember properties through their setters, so reading an
		/// object back sets IsChanged. Changing a list in place does not.
		/// </summary>
		[DataMember]
		public List<string> ScanPaths
		{
			get { return _scanPaths; }
			set
			{
				_scanPaths = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool ScanActiveRootkits
		{
			get { return _scanActiveRootkits; }
			set
			{
				_scanActiveRootkits = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool ScanActiveMalware
		{
			get { return _scanActiveMalware; }
			set
			{
				_scanActiveMalware = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool ScanMalwareTraces
		{
			get { return _scanMalwareTraces; }
			set
			{
				_scanMalwareTraces = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool DetectPups
		{
			get { return _detectPups; }
			set
			{
				_detectPups = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool ScanCompressedArchives
		{
			get { return _scanCompressedArchives; }
			set
			{
				_scanCompressedArchives = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool ScanMailArchives
		{
			get { return _scanMailArchives; }
			set
			{
				_scanMailArchives = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// With no Name on DataMember, the property name is the contract name, so renaming a
		/// property, ScanNtfsDateStreams included as spelled, changes the serialized form.
		/// </summary>
		[DataMember]
		public bool ScanNtfsDateStreams
		{
			get { return _scanNtfsDateStreams; }
			set
			{
				_scanNtfsDateStreams = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool UseFileExtensionFilter
		{
			get { return _useFileExtensionFilter; }
			set
			{
				_useFileExtensionFilter = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool UseDirectDiskAccess
		{
			get { return _useDirectDiskAccess; }
			set
			{
				_useDirectDiskAccess = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Both extension lists are kept whatever UseIncludedExtensions and UseFileExtensionFilter
		/// hold.
		/// </summary>
		[DataMember]
		public List<string> IncludedExtensions
		{
			get { return _includedExtensions; }
			set
			{
				_includedExtensions = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public List<string> ExcludedExtensions
		{
			get { return _excludedExtensions; }
			set
			{
				_excludedExtensions = value;
				IsChanged = true;
			}
		}

		[DataMember]
		public bool UseIncludedExtensions
		{
			get { return _useIncludedExtensions; }
			set
			{
				_useIncludedExtensions = value;
				IsChanged = true;
			}
		}
	}
}
