/*
 * Adapts the generic SQL builder to SQLite. Identities become PRIMARY KEY AUTOINCREMENT, drops
 * tolerate a missing table, and emptying uses DELETE FROM. An alter is done by renaming the table
 * aside, creating the new shape through the base builder, copying the rows back and dropping the
 * renamed copy.
 */
using System;
using System.Text;

using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.SqlBuilder
{
	public sealed class SQLiteSqlBuilder : SqlBuilder
	{
		/// <summary>
		/// Seed and increment are ignored; any identity makes the column the autoincrement primary
		/// key.
		/// </summary>
		protected override void Transform(Identity identity, StringBuilder buffer)
		{
			if (identity != null)
				buffer.Append(" PRIMARY KEY AUTOINCREMENT");
		}
		#region Implementation of ISqlBuilder

		public override void Transform(DropTableStatement dropTable, StringBuilder buffer)
		{
			buffer.Append("DROP TABLE IF EXISTS ");
			Transform(dropTable.TableName, buffer);
			buffer.Append(";");
		}
		public override void Transform(EmptyTableStatement dropTable, StringBuilder buffer)
		{
			buffer.Append("DELETE FROM ");
			Transform(dropTable.TableName, buffer);
			buffer.Append(";");
		}
		public override void Transform(AlterTableStatement tableStatement, StringBuilder buffer)
		{
			// The side table is the original name plus _ALTER, so User becomes [User_ALTER]. Any
			// leftover one is dropped first so the rename cannot collide with it.
			string tempTableName = tableStatement.TableName.Name + "_ALTER";
			DropTableStatement dropTable1 = new DropTable(tempTableName);
			Transform(dropTable1, buffer);
			TableName tempTable = TableName.Create(tempTableName);

			buffer.Append("ALTER TABLE ");
			Transform(tableStatement.TableName, buffer);
			buffer.Append(" RENAME TO ");
			Transform(tempTable, buffer);
			buffer.AppendLine(";");

			// The base builder writes CREATE TABLE under the original name, which is free only
			// because of the rename above.
			base.Transform(tableStatement, buffer);

			buffer.Append("INSERT INTO ");
			Transform(tableStatement.TableName, buffer);
			buffer.Append(" SELECT ");

			string delimeter = string.Empty;
			foreach (TableElement tableElement in tableStatement.Elements)
			{
				// Only column elements go into the SELECT list, and every column element is cast
				// to AlterColumn.
				if (tableElement.TableElementType != TableElementType.Column) continue;

				AlterColumn alterColumn = (AlterColumn) tableElement;
				
				buffer.Append(delimeter);
				// A column with a source copies its data; a new column gets its default. For
				// example, Id from Id plus a new Age with default 0 gives SELECT [Id] AS [Id], 0
				// AS [Age].
				if (alterColumn.SourceColumn != null)
				{
					Transform(alterColumn.SourceColumn, buffer);
				}else
				{
					buffer.Append(" ");
					TransformAlterColumnDefaultValue(alterColumn, buffer);
				}
				buffer.Append(" AS ");
				Transform(alterColumn.Definition.ColumnName, buffer);
				delimeter = ",";
			}

			buffer.Append(" FROM ");
			Transform(tempTable, buffer);
			buffer.AppendLine(";");
			buffer.AppendLine();

			buffer.Append("DROP TABLE IF EXISTS ");
			Transform(tempTable, buffer);
			buffer.Append(";");
			buffer.AppendLine();
		}

		public override void TransformAlterColumnDefaultValue(AlterColumn alterColumn, StringBuilder buffer)
		{
			ColumnType columnType = alterColumn.Definition.Type;
			switch (columnType)
			{
				case ColumnType.Text:
					// Adding an empty string turns a null default into an empty string, and
					// doubled quotes keep the literal valid, so it's becomes 'it''s'.
					string defaultValue = alterColumn.DefaultValue + string.Empty;
					buffer.AppendFormat("'{0}'", defaultValue.Replace("'", "''"));
					break;
				// Other character and date columns quote a given default the same way and keep a
				// missing one NULL.
				case ColumnType.NVarChar:
				case ColumnType.VarChar:
				case ColumnType.DateTime:
					if (alterColumn.DefaultValue != null)
						goto case ColumnType.Text;
					base.TransformAlterColumnDefaultValue(alterColumn, buffer);
					break;
				default:
					base.TransformAlterColumnDefaultValue(alterColumn, buffer);
					break;
			}
		}
		#endregion
	}
}
