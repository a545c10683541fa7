/*
 * Builds, once and on first use of any static getter, a registry that gives each listed entity
 * type a fixed numeric table id, a database name and a table name. Initialize fills the id map
 * first, then walks it to read the two name attributes of each type and to collect properties that
 * reference other entity types. Because of that order, only types added to the id map get names or
 * references. The public methods only read these maps after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db
{
	public sealed class EntityManager
	{
		/// <summary>
		/// Created by the Instance getter on first access, so Initialize runs before any lookup
		/// returns.
		/// </summary>
		private static EntityManager instance;

		private static EntityManager Instance => instance ?? (instance = new EntityManager());

		private readonly Dictionary<Type, string> _tableNameMap;
		private readonly Dictionary<Type, DbName> _dbNameMap;
		/// <summary>
		/// This is the master list: the name maps and references are filled only for types added
		/// here.
		/// </summary>
		private readonly Dictionary<Type, long> _tableIdMap;
		/// <summary>
		/// Keyed by the referenced (destination) type, so each list gathers every property of any
		/// registered type that points at that type.
		/// </summary>
		private readonly Dictionary<Type, List<Reference>> referencesMap;

		private EntityManager()
		{
			_tableNameMap = new Dictionary<Type, string>();
			_dbNameMap = new Dictionary<Type, DbName>();
			_tableIdMap = new Dictionary<Type, long>();
			referencesMap = new Dictionary<Type, List<Reference>>();

			Initialize();
		}

		private void Initialize()
		{
			// Dictionary.Add throws on a repeated type, so each type can be listed once, but
			// nothing checks that two types do not share an id. The three DbVersion types are told
			// apart only by their namespace qualifiers.
			_tableIdMap.Add(typeof(DbEntity), 1);
			_tableIdMap.Add(typeof(ClientType), 2);
			_tableIdMap.Add(typeof(OperationArgument), 8);
			_tableIdMap.Add(typeof(OperationArgumentValue), 9);
			_tableIdMap.Add(typeof(Operation), 10);
			_tableIdMap.Add(typeof(Task), 16);
			_tableIdMap.Add(typeof(LogMessage), 21);
			_tableIdMap.Add(typeof(Log.DbVersion), 23);
			_tableIdMap.Add(typeof(System.DbVersion), 24);
			_tableIdMap.Add(typeof(Config.DbVersion), 25);
			_tableIdMap.Add(typeof(JobSchedule), 26);
			_tableIdMap.Add(typeof(Job), 27);
			_tableIdMap.Add(typeof(Computer), 28);
			_tableIdMap.Add(typeof(ComputerGroup), 29);
			_tableIdMap.Add(typeof(ComputerInGroup), 30);
			_tableIdMap.Add(typeof(TaskComputer), 31);
			_tableIdMap.Add(typeof(TaskComputerGroup), 32);
			_tableIdMap.Add(typeof(UserPolicy), 33);
			_tableIdMap.Add(typeof(UserGroupPolicy), 34);
			_tableIdMap.Add(typeof(Rule), 35);
			_tableIdMap.Add(typeof(RuleType), 36);
			_tableIdMap.Add(typeof(User), 37);
			_tableIdMap.Add(typeof(UserGroup), 38);
			_tableIdMap.Add(typeof(UserInGroup), 39);
			_tableIdMap.Add(typeof(OperationStep), 40);
			_tableIdMap.Add(typeof(HostJob), 41);
			_tableIdMap.Add(typeof(ReportComputer), 42);
			_tableIdMap.Add(typeof(BehaviorBlocker), 43);
			_tableIdMap.Add(typeof(BlockedHost), 44);
			_tableIdMap.Add(typeof(EamUpdateInfo), 45);
			_tableIdMap.Add(typeof(Infection), 47);
			_tableIdMap.Add(typeof(EnterpriseUser), 48);
			_tableIdMap.Add(typeof(ApplicationConfigEntry), 49);
			_tableIdMap.Add(typeof(EnterpriseUserConfigEntry), 50);
			_tableIdMap.Add(typeof(ForensicsLog), 51);

			// Only the types in the id map are scanned, so a referenced type that is not
			// registered still becomes a key in referencesMap.
			foreach (var pair in _tableIdMap)
			{
				var dbName = pair.Key.GetAttribute<TableDbNameAttribute>(true).DbName;
				_dbNameMap.Add(pair.Key, dbName);

				var tableName = pair.Key.GetAttribute<TableNameAttribute>(true).Name;
				_tableNameMap.Add(pair.Key, tableName);

				PropertyInfo[] properties = pair.Key.GetProperties();
				foreach (PropertyInfo propertyInfo in properties)
				{
					// A property yields a reference only if it carries ReferenceAttribute and the
					// target type has a primary key property.
					Reference reference = FindReference(pair.Key, propertyInfo);
					if (reference != null)
					{
						List<Reference> references;
						// The list is created on the first reference to a destination; later
						// references to the same destination from other types or properties are
						// added to that list.
						if (!referencesMap.TryGetValue(reference.DestinationType, out references))
						{
							references = new List<Reference>();
							referencesMap.Add(reference.DestinationType, references);
						}
						references.Add(reference);
					}
				}
			}
		}

		/// <summary>
		/// Reads only ReferenceAttribute declared on the property itself (inherit false). It takes
		/// the first property of the target type marked PrimaryKeyAttribute, so with several key
		/// properties just one is used. It returns null when the attribute or the key is absent.
		/// </summary>
		private static Reference FindReference(Type sourceType, PropertyInfo sourceProperty)
		{
			var referenceAttribute = sourceProperty.GetCustomAttributes(false).OfType<ReferenceAttribute>().FirstOrDefault();

			if (referenceAttribute == null)
				return null;

			var destinationType = referenceAttribute.Type;
			var destinationProperty = destinationType.GetProperties().FirstOrDefault(t => t.GetCustomAttributes(false).OfType<PrimaryKeyAttribute>().Any());
			if (destinationProperty == null)
				return null;

			return new Reference(sourceType, destinationType, sourceProperty, destinationProperty);
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a type that is not in the id map;
		/// the two getters below behave the same way.
		/// </summary>
		public static DbName GetDbName(Type type)
		{
			return Instance._dbNameMap[type];
		}

		public static string GetTableName(Type type)
		{
			return Instance._tableNameMap[type];
		}

		public static long GetTableId(Type type)
		{
			return Instance._tableIdMap[type];
		}

		/// <summary>
		/// Returns the id map's key view, so exactly the registered types are listed.
		/// </summary>
		public static IEnumerable<Type> GetKeys()
		{
			return Instance._tableIdMap.Keys;
		}
	}
} 
