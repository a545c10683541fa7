/*
 * Holds the parts of an alter statement: column changes, at most one primary key, and lists of
 * foreign keys and unique indexes. Each constraint is built through an initializer callback, and
 * Elements flattens everything in a fixed order for SqlBuilder.
 */
using System;
using System.Collections.Generic;
using BranoMex.SqlQuery.Constraints;

namespace BranoMex.SqlQuery.Statements
{
	public abstract class AlterTableStatement : TableStatement
	{
		PrimaryKey _pk;
		readonly List<AlterColumn> _alterColumns = new List<AlterColumn>();
		readonly List<ForeignKey> _foreigneKeys = new List<ForeignKey>();
		readonly List<UniqueIndex> _uniqueIndicies = new List<UniqueIndex>();

		protected AlterTableStatement(TableName tableName)
			: base(tableName, TableStatementType.Alter)
		{
		}

		/// <summary>
		/// Replaces any earlier primary key. The initializer is invoked without a null check, so it
		/// must not be null.
		/// </summary>
		public void SetPrimaryKey(string name, Action<PrimaryKey> initializer)
		{
			this._pk = new PrimaryKey(name, this.TableName);
			initializer(this._pk);
		}

		public void AddForeignKey(string foreignTableName, Action<ForeignKey> initializer)
		{
			// The key is named from this table's Name, an underscore and the Name that
			// TableName.Create gives for the foreign table.
			ForeignKey foreignKey = new ForeignKey(this.TableName.Name + "_" + TableName.Create(foreignTableName).Name, this.TableName)
				.SetForeignTable(foreignTableName);
			initializer(foreignKey);

			_foreigneKeys.Add(foreignKey);
		}

		public void AddUniqueIndex(string indexName, Action<UniqueIndex> initializer)
		{
			UniqueIndex uniqueIndex = new UniqueIndex(indexName, TableName);
			initializer(uniqueIndex);

			_uniqueIndicies.Add(uniqueIndex);
		}

		/// <summary>
		/// Built fresh on each read in the order columns, primary key, foreign keys, unique
		/// indexes, which is the order SqlBuilder writes them. Changing the returned list does not
		/// change the statement.
		/// </summary>
		public IEnumerable<TableElement> Elements
		{
			get
			{
				var retVal = new List<TableElement>();
				retVal.AddRange(this._alterColumns.ToArray());
				if (this._pk != null)
				{
					retVal.Add(this._pk);
				}
				retVal.AddRange(_foreigneKeys.ToArray());
				retVal.AddRange(_uniqueIndicies.ToArray());

				return retVal;
			}
		}

		protected PrimaryKey PrimaryKey
		{
			get
			{
				return this._pk;
			}
		}

		protected List<AlterColumn> AlterColumns
		{
			get
			{
				return this._alterColumns;
			}
		}

		protected List<ForeignKey> ForeignKeys
		{
			get { return _foreigneKeys; }
		}
	}
}
