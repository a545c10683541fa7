/*
 * Fluent builder for a CREATE TABLE statement in which every adder returns the same instance, so
 * calls chain. Columns, an optional single primary key, foreign keys and unique indexes are kept
 * in separate lists, and Elements combines them in the order SqlBuilder writes them. Constraint
 * adders create the object with this table's name and hand it to the caller's initializer before
 * storing it.
 */
using System;
using System.Collections.Generic;
using BranoMex.SqlQuery.Constraints;

namespace BranoMex.SqlQuery.Statements
{
	public sealed class CreateTable : TableStatement
	{
		PrimaryKey _pk;
		readonly List<ColumnDefinition> _columns = new List<ColumnDefinition>();
		readonly List<ForeignKey> _foreigneKeys = new List<ForeignKey>();
		readonly List<UniqueIndex> _uniqueIndicies = new List<UniqueIndex>();

		public CreateTable(string tableName)
			: base(TableName.Create(tableName), TableStatementType.Create)
		{
		}

		public CreateTable AddIdentityColumn(string columnName)
		{
			// Adds an Integer, non-null column whose Identity is set; Seed and Increment stay 0
			// unless the caller changes them.
			return this.AddColumn(columnName, c => c.Identity = new Identity());
		}

		/// <summary>
		/// The length stays at the ColumnDefinition default of 50, which only matters for the
		/// varchar types.
		/// </summary>
		public CreateTable AddColumn(string columnName, ColumnType columnType = ColumnType.Integer, bool allowNulls = false)
		{
			var t = new ColumnDefinition(ColumnName.Create(columnName))
			                     {
				                     Type = columnType
									  , AllowNull = allowNulls
			                     };
			this.Columns.Add(t);

			return this;
		}

		public CreateTable AddColumn(string columnName, Action<ColumnDefinition> initiaizer)
		{
			ColumnDefinition t = new ColumnDefinition(ColumnName.Create(columnName));
			// A null initializer keeps the ColumnDefinition defaults: Integer, not null, length 50
			// and no identity.
			if (initiaizer != null)
			{
				initiaizer(t);
			}
			this.Columns.Add(t);

			return this;
		}

		public CreateTable SetPrimaryKey(string columnName)
		{
			// The key takes the table's name as its own name and holds only the given column.
			this.SetPrimaryKey(this.TableName.Name, pk => pk.AddColumn(columnName));
			return this;
		}

		public CreateTable SetPrimaryKey(string name, Action<PrimaryKey> initializer)
		{
			// A later call replaces the earlier key, and the initializer must not be null.
			_pk = new PrimaryKey(name, this.TableName);
			initializer(_pk);

			return this;
		}

		public CreateTable AddForeignKey(string foreignTableName, Action<ForeignKey> initializer)
		{
			ForeignKey foreignKey = new ForeignKey(this.TableName.Name + "_" + TableName.Create(foreignTableName).Name, this.TableName)
				.SetForeignTable(foreignTableName);
			initializer(foreignKey);

			_foreigneKeys.Add(foreignKey);
			return this;
		}

		/// <summary>
		/// Pairs one local column with one column of the referenced table; the key is named by the
		/// same rule as the other overload.
		/// </summary>
		public CreateTable AddForeignKey(string foreignTableName, string primaryColumn, string foreignColumn)
		{
			ForeignKey foreignKey = new ForeignKey(this.TableName.Name + "_" + TableName.Create(foreignTableName).Name, this.TableName)
				.SetForeignTable(foreignTableName);
			foreignKey.AddColumn(primaryColumn);
			foreignKey.AddForeignColumn(foreignColumn);

			_foreigneKeys.Add(foreignKey);
			return this;
		}

		public CreateTable AddUniqueIndex(string indexName, Action<UniqueIndex> initializer)
		{
			UniqueIndex uniqueIndex = new UniqueIndex(indexName, TableName);
			initializer(uniqueIndex);

			_uniqueIndicies.Add(uniqueIndex);
			return this;
		}

		/// <summary>
		/// Builds a new list on each read: columns, then the primary key if set, then foreign keys,
		/// then unique indexes.
		/// </summary>
		public IEnumerable<TableElement> Elements
		{
			get
			{
				var retVal = new List<TableElement>();
				retVal.AddRange(_columns.ToArray());
				if (_pk != null)
				{
					retVal.Add(_pk);
				}
				retVal.AddRange(_foreigneKeys.ToArray());
				retVal.AddRange(_uniqueIndicies.ToArray());
				
				return retVal;
			}
		}

		PrimaryKey PrimaryKey
		{
			get { return _pk; }
		}

		List<ColumnDefinition> Columns
		{
			get { return _columns; }
		}

		List<ForeignKey> ForeignKeys
		{
			get { return _foreigneKeys; }
		}
	}
}
