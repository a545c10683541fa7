/*
 * Wraps configuration entities, keyed by their id, in entries that record whether their value was
 * changed through the wrapper. Writes go through an entry's Value setter, which marks the entry
 * dirty. IsModified and GetModifiedList report those dirty entries, RejectChanges clears the
 * flags, and Merge copies another configuration's dirty values into entries here with the same
 * name. The id map, dirty flags included, is the state that DataContract serialization carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class Configuration<TConfigEntity> where TConfigEntity : ConfigEntryEntity, new()
	{
		private const StringComparison NAME_COMPARISON_TYPE = StringComparison.InvariantCultureIgnoreCase;

		/// <summary>
		/// True as soon as any entry is dirty; an empty configuration is never modified.
		/// </summary>
		public bool IsModified { get { return _map.Values.FirstOrDefault(t => t.IsDirty) != null; } }

		[DataMember]
		private readonly Dictionary<long, ConfigurationEntry> _map;

		/// <summary>
		/// Dictionary.Add throws ArgumentException on a repeated key, so every entity in the list
		/// needs a distinct GetId() value.
		/// </summary>
		public Configuration(IEnumerable<TConfigEntity> configurationList)
		{
			_map = new Dictionary<long, ConfigurationEntry>();
			foreach (TConfigEntity entry in configurationList)
			{
				var map = new ConfigurationEntry(entry);
				_map.Add(entry.GetId(), map);
			}
		}

		/// <summary>
		/// The list is new, but it holds the same entity objects the constructor received, and
		/// Value setters change those objects in place.
		/// </summary>
		public List<TConfigEntity> GetEntryList()
		{
			return new List<TConfigEntity>(_map.Values.Select(t => t.GetEntity()));
		}

		public void RemoveEntry(TConfigEntity config)
		{
			// An id that is not in the map is ignored.
			_map.Remove(config.GetId());
		}

		public List<TConfigEntity> GetModifiedList()
		{
			return new List<TConfigEntity>(_map.Values.Where(t => t.IsDirty).Select(t => t.GetEntity()));
		}

		/// <summary>
		/// Only the dirty flags are cleared; values already written into the entities stay as
		/// written.
		/// </summary>
		public void RejectChanges()
		{
			foreach (KeyValuePair<long, ConfigurationEntry> pair in _map)
			{
				pair.Value.Clean();
			}
		}

		/// <summary>
		/// Entries are matched by name through the string indexer, not by id. Each modified source
		/// name must exist here, because the indexer returns null otherwise. The target is marked
		/// dirty only when its text differs, and the source's own flags are left unchanged.
		/// </summary>
		public void Merge(Configuration<TConfigEntity> source)
		{
			List<TConfigEntity> modifiedList = source.GetModifiedList();
			foreach (TConfigEntity entity in modifiedList)
			{
				ConfigurationEntry entry = this[entity];
				entry.Value = entity.EntryValue;
			}
		}

		public ConfigurationEntry this[TConfigEntity config]
		{
			get { return this[config.Name]; }
		}

		/// <summary>
		/// Scans every entry with a case-insensitive invariant-culture comparison and returns null
		/// when no entity has that name.
		/// </summary>
		public ConfigurationEntry this[string name]
		{
			get
			{
				return _map.Where(pair => String.Compare(pair.Value.GetEntity().Name, name, NAME_COMPARISON_TYPE) == 0)
					.Select(pair => pair.Value)
					.FirstOrDefault();
			}
		}

		[DataContract]
		public sealed class ConfigurationEntry
		{
			[DataMember]
			private readonly TConfigEntity _entity;

			[DataMember]
			private bool _isDirty;

			public ConfigurationEntry(TConfigEntity config)
			{
				_entity = config;
			}

			/// <summary>
			/// Measures the time from the entity's Modified stamp to DateTime.Now; any type other
			/// than Week, Month or Year gives false.
			/// </summary>
			public bool IsEpxired(PasswordExpiredTimeoutType timeSpan)
			{
				var now = DateTime.Now;
				bool isExpired = false;
				switch (timeSpan)
				{
					case PasswordExpiredTimeoutType.Week:
						if (now.DayOfWeek == DayOfWeek.Monday)
						{
							//Special Hack for Monday
							if ((now - _entity.Modified).TotalDays >= 1)
								isExpired = true;
						}
						else
						{
							// From Tuesday to Sunday, an entry changed 6.5 days ago still counts
							// as not expired.
							if ((now - _entity.Modified).TotalDays >= 7)
								isExpired = true;
						}

						break;
					case PasswordExpiredTimeoutType.Month:
						// On the 1st or 2nd of a month, an entry changed 5 days earlier counts as
						// expired; from the 3rd on, it takes at least 28 days.
						if (now.Day < 3)
						{
							if ((now - _entity.Modified).TotalDays > 4)
								isExpired = true;
						}
						else
						{
							if ((now - _entity.Modified).TotalDays >= 28)
								isExpired = true;
						}
						break;
					case PasswordExpiredTimeoutType.Year:
						// In the first eleven days of a year the limit is more than 14 days
						// instead of 365.
						if (now.DayOfYear < 12)
						{
							if ((now - _entity.Modified).TotalDays > 14)
								isExpired = true;
						}
						else
						{
							if ((now - _entity.Modified).TotalDays >= 365)
								isExpired = true;
						}
						break;
				}

				return isExpired;
			}

			public TConfigEntity GetEntity()
			{
				return _entity;
			}

			public string Value
			{
				get
				{
					return _entity.EntryValue;
				}
				set
				{
					// Writing back equal text does nothing, so the entry does not become dirty.
					if (_entity.EntryValue == value)
						return;
					_isDirty = true;
					_entity.EntryValue = value;
				}
			}

			public bool IsDirty
			{
				get { return _isDirty; }
			}

			public void Clean()
			{
				_isDirty = false;
			}

			public override string ToString()
			{
				return _entity.ToString();
			}
		}
	}
}
