/*
 * Concrete alter statement whose AddColumn overloads all end in the Action overload. That overload
 * creates the AlterColumn, runs the optional initializer on its Definition and adds it to the base
 * class's list.
 */
using System;

namespace BranoMex.SqlQuery.Statements
{
	public sealed class AlterTable : AlterTableStatement
	{
		public AlterTable(string tableName)
			: base(TableName.Create(tableName))
		{
		}

		public void AddIdentityColumn(string columnName)
		{
			this.AddColumn(columnName).Definition.Identity = new Identity();
		}

		public AlterColumn AddColumn(string columnName)
		{
			// The null literal binds to the Action overload, since the three-parameter overload
			// would need a default filled in. The Action overload sets SourceColumn to the
			// column's own name.
			return this.AddColumn(columnName, null);
		}

		public AlterColumn AddColumn(string columnName, string sourceColumnName = null, string defaultValue = null)
		{
			// Passing no source column resets SourceColumn to null after the Action overload has
			// set it.
			return AddColumn(columnName).SetSourceColumn(sourceColumnName).SetDefaultValue(defaultValue);
		}

		public AlterColumn AddColumn(string columnName, Action<ColumnDefinition> initiaizer)
		{
			AlterColumn alterColumn = new AlterColumn(ColumnName.Create(columnName)) { SourceColumn = ColumnName.Create(columnName) };
			if (initiaizer != null)
			{
				initiaizer(alterColumn.Definition);
			}
			this.AlterColumns.Add(alterColumn);
			return alterColumn;
		}
	}
}
