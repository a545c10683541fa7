/*
 * Emits the SQLite forms of statements where they differ from the base SqlBuilder. Identity
 * columns become PRIMARY KEY AUTOINCREMENT, a drop adds IF EXISTS and emptying a table is a DELETE
 * FROM. An alter is rebuilt as drop of the temporary name, rename, the base builder's output, copy
 * and drop, all appended to one buffer in that order.
 */
using System.Text;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.SqlQuery.SqlBuilder
{
    public sealed class SQLiteSqlBuilder : SqlBuilder
    {
        protected override void Transform(Identity identity, StringBuilder buffer)
        {
            if (identity != null)
            {
                buffer.Append(" PRIMARY KEY AUTOINCREMENT");
            }
        }

		public override void Transform(DropTableStatement dropTable, StringBuilder buffer)
        {
            buffer.Append("DROP TABLE IF EXISTS ");
            Transform(dropTable.TableName, buffer);
            buffer.Append(";");
        }

        public override void Transform(EmptyTableStatement dropTable, StringBuilder buffer)
        {
            // SQLite has no TRUNCATE statement, so emptying deletes every row instead.
            buffer.Append("DELETE FROM ");
            Transform(dropTable.TableName, buffer);
            buffer.Append(";");
        }

        public override void Transform(AlterTableStatement tableStatement, StringBuilder buffer)
        {
            // Rename the current table, create the new table with the current name,
            // copy the data from the renamed table and drop the renamed table.
            const string tableNamePostfix = "_ALTER";
            // For a table named Users the temporary name is Users_ALTER.
            var alterTableName = tableStatement.TableName.Name+tableNamePostfix;

            // Drops any table already holding the temporary name, since the rename below would
            // fail if one existed.
            DropTableStatement dropTableStatement = new DropTable(alterTableName); ;
            Transform(dropTableStatement, buffer);

            var newTableName = TableName.Create(alterTableName);

            buffer.Append("ALTER TABLE ");
            Transform(tableStatement.TableName, buffer);
            buffer.Append(" RENAME TO ");
            Transform(newTableName, buffer);
            buffer.AppendLine(";");

           // The base output lands between the rename and the copy, when the original table name
           // is free again.
           base.Transform(tableStatement, buffer);

            buffer.Append("INSERT INTO ");
            Transform(tableStatement.TableName, buffer);
            buffer.Append(" SELECT ");

            var separator = string.Empty;

            // Only column elements feed the SELECT, and constraints are skipped; the separator is
            // empty before the first column, so the list starts without a leading comma.
            foreach (var element in tableStatement.Elements)
            {
                if (element.TableElementType == TableElementType.Column)
                {
                    var alterColumn = (AlterColumn)element;
					buffer.Append(separator);
                    // A column with a source is copied from the renamed table; one without a
                    // source is filled with its default value expression instead.
                    if (alterColumn.SourceColumn != null)
                    {
                        Transform(alterColumn.SourceColumn, buffer);
                    }
                    else
                    {
                        buffer.Append(" ");
                        TransformAlterColumnDefaultValue(alterColumn, buffer);
                    }

                    buffer.Append(" AS ");
                    Transform(alterColumn.Definition.ColumnName, buffer);
                    separator = ",";
                }
            }

            buffer.Append(" FROM ");
            Transform(newTableName, buffer);
            buffer.AppendLine(";");
            buffer.AppendLine();

            buffer.Append("DROP TABLE IF EXISTS ");
            Transform(newTableName, buffer);
            buffer.Append(";");
            buffer.AppendLine();

        }

		public override void TransformAlterColumnDefaultValue(AlterColumn alterColumn, StringBuilder buffer)
		{
			// Other character and date columns quote a given default the same way and keep a
			// missing one NULL.
			var type = alterColumn.Definition.Type;
			// Because && binds tighter than ||, a Text column is always quoted, even without a
			// default, while NVarChar, VarChar and DateTime are quoted only when a default is set.
			if (type == ColumnType.Text || alterColumn.DefaultValue != null && (type == ColumnType.NVarChar || type == ColumnType.VarChar || type == ColumnType.DateTime))
			{
				var defaultValue = System.Convert.ToString(alterColumn.DefaultValue);
				// Single quotes are doubled for SQL, so it's becomes 'it''s'.
				buffer.AppendFormat("'{0}'", defaultValue == null ? null : defaultValue.Replace("'", "''"));
				return;
			}
			base.TransformAlterColumnDefaultValue(alterColumn, buffer);
		}
    }
}
