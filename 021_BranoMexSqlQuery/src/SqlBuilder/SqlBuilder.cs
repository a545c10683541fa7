/*
 * Turns a Statements collection into SQL text by appending to a caller-supplied StringBuilder;
 * nothing is returned and the class keeps no state between calls. Transform(Statements) walks the
 * statements in order and dispatches on each statement's Type. Each table statement then
 * dispatches on its elements' TableElementType and, for constraints, on the constraint Type, down
 * to leaf overloads for names, column types, identity and key constraints. Quoting of table,
 * column and constraint names comes from the four virtual Get methods, so a derived builder can
 * change the bracket style without touching the emitting code.
 */
using System.Collections.Generic;
using System.Text;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.SqlQuery.SqlBuilder
{
	public abstract class SqlBuilder
	{
		const string Space = " ";
		const string OpenBracket = "(";
		const string ClosedBracket = ")";

		protected virtual string GetTableNameFormat()
		{
			// Composite format with one slot for the table name: "Users" gives "[Users]".
			return "[{0}]";
		}

		protected virtual string GetTableAndColumnDelimiter()
		{
			// Placed between table and column in the qualified form, giving "[Users].[Id]" with
			// the default formats.
			return ".";
		}

		protected virtual string GetColumnNameFormat()
		{
			return "[{0}]";
		}

		protected virtual string GetTableConstraintNameFormat()
		{
			// Two slots, the constraint's prefix and then its name, so prefix P and name N give
			// "[P_N]".
			return "[{0}_{1}]";
		}

		/// <summary>
		/// Each statement is preceded by a line break. The casts rely on each concrete statement
		/// class passing its matching TableStatementType to the base constructor, such as DropTable
		/// through DropTableStatement as Drop. A Type value outside the four cases writes only the
		/// line break.
		/// </summary>
		public virtual void Transform(Statements.Statements statements, StringBuilder buffer)
		{
			foreach (var tableStatement in statements)
			{
				buffer.AppendLine();

				switch (tableStatement.Type)
				{
					case TableStatementType.Alter:
						this.Transform((AlterTableStatement)tableStatement, buffer);
						break;
					case TableStatementType.Create:
						this.Transform((CreateTable)tableStatement, buffer);
						break;
					case TableStatementType.Drop:
						this.Transform((DropTableStatement)tableStatement, buffer);
						break;
					case TableStatementType.Empty:
						this.Transform((EmptyTableStatement) tableStatement, buffer);
						break;
				}
			}
		}

		public virtual void Transform(DropTableStatement tableStatement, StringBuilder buffer)
		{
			buffer.Append("DROP TABLE ");
			this.Transform(tableStatement.TableName, buffer);
			buffer.Append(";");
		}

		public virtual void Transform(EmptyTableStatement tableStatement, StringBuilder buffer)
		{
			buffer.Append("TRUNCATE TABLE ");
			this.Transform(tableStatement.TableName, buffer);
			buffer.Append(";");
		}

		/// <summary>
		/// ColumnDefinition and AlterColumn share TableElementType.Column, so the cast is chosen by
		/// the statement kind. CreateTable.Elements holds ColumnDefinition objects for its columns,
		/// while the AlterTableStatement overload below casts to AlterColumn.
		/// </summary>
		protected virtual void Transform(CreateTable table, TableElement tableElement, StringBuilder buffer)
		{
			switch (tableElement.TableElementType)
			{
				case TableElementType.Column:
					this.Transform((ColumnDefinition)tableElement, buffer);
					break;
				case TableElementType.Constraint:
					this.Transform(table, (TableConstraint)tableElement, buffer);
					break;
				default:
					throw new System.NotSupportedException("Unknown table constraint");
			}
		}

		protected virtual void Transform(AlterTableStatement table, TableElement tableElement, StringBuilder buffer)
		{
			switch (tableElement.TableElementType)
			{
				case TableElementType.Column:
					this.Transform((AlterColumn)tableElement, buffer);
					break;
				case TableElementType.Constraint:
					this.Transform(table, (TableConstraint)tableElement, buffer);
					break;
				default:
					throw new System.NotSupportedException("Unknown table constraint");
			}
		}

		/// <summary>
		/// Dispatches on the constraint's own Type to the PrimaryKey, ForeignKey or UniqueIndex
		/// overload for CreateTable; each cast requires that Type matches the object's class.
		/// </summary>
		protected virtual void Transform(CreateTable table, TableConstraint tableConstraint, StringBuilder buffer)
		{
			switch (tableConstraint.Type)
			{
				case TableConstraintType.ForeignKey:
					this.Transform(table, (Constraints.ForeignKey)tableConstraint, buffer);
					break;
				case TableConstraintType.PrimaryKey:
					this.Transform(table, (PrimaryKey)tableConstraint, buffer);
					break;
				case TableConstraintType.Unique:
					this.Transform(table, (UniqueIndex)tableConstraint, buffer);
					break;
				default:
					throw new System.NotSupportedException("Unknown table constraint");
			}
		}

		/// <summary>
		/// Same dispatch as the CreateTable version, but it reaches the AlterTableStatement
		/// overloads.
		/// </summary>
		protected virtual void Transform(AlterTableStatement table, TableConstraint tableConstraint, StringBuilder buffer)
		{
			switch (tableConstraint.Type)
			{
				case TableConstraintType.ForeignKey:
					this.Transform(table, (Constraints.ForeignKey)tableConstraint, buffer);
					break;
				case TableConstraintType.PrimaryKey:
					this.Transform(table, (PrimaryKey)tableConstraint, buffer);
					break;
				case TableConstraintType.Unique:
					this.Transform(table, (UniqueIndex)tableConstraint, buffer);
					break;
				default:
					throw new System.NotSupportedException("Unknown table constraint");
			}
		}

		/// <summary>
		/// Writes the quoted name and then each element followed by a comma. Every element overload
		/// begins with its own line break and tab, so each element lands on a separate indented
		/// line inside the brackets.
		/// </summary>
		public virtual void Transform(CreateTable tableStatement, StringBuilder buffer)
		{
			buffer.Append("CREATE TABLE ");
			this.Transform(tableStatement.TableName, buffer);
			buffer.AppendLine("(");
			buffer.AppendLine();

			foreach (var element in tableStatement.Elements)
			{
				this.Transform(tableStatement, element, buffer);
				buffer.Append(",");
			}
			// Drops the comma written after the last element so the list ends without a separator
			// before the closing bracket.
			buffer.Remove(buffer.Length - 1, 1);
			buffer.AppendLine();
			buffer.AppendLine();
			buffer.AppendLine(");");
			buffer.AppendLine();
		}

		/// <summary>
		/// Produces the same header and layout as the CreateTable overload, iterating the
		/// statement's AlterColumn and constraint elements instead of column definitions.
		/// </summary>
		public virtual void Transform(AlterTableStatement tableStatement, StringBuilder buffer)
		{
			buffer.Append("CREATE TABLE ");
			this.Transform(tableStatement.TableName, buffer);
			buffer.AppendLine("(");
			buffer.AppendLine();

			foreach (var element in tableStatement.Elements)
			{
				this.Transform(tableStatement, element, buffer);
				buffer.Append(",");
			}
			buffer.Remove(buffer.Length - 1, 1);
			buffer.AppendLine();
			buffer.AppendLine();
			buffer.AppendLine(");");
			buffer.AppendLine();
		}

		public virtual void Transform(TableName table, StringBuilder buffer)
		{
			buffer.AppendFormat(this.GetTableNameFormat(), table.Name);
		}

		/// <summary>
		/// Writes one column line: line break, tab, quoted name, type, then NOT NULL when nulls are
		/// not allowed, and an IDENTITY clause when Identity is set. A ColumnDefinition left at its
		/// defaults yields the name, [integer] and NOT NULL on one tab-indented line.
		/// </summary>
		public virtual void Transform(ColumnDefinition columnDefinition, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			this.Transform(columnDefinition.ColumnName, buffer);
			buffer.Append(" ");
			this.Transform(columnDefinition.Type, columnDefinition.DataLength, buffer);
			buffer.Append(" ");
			if (!columnDefinition.AllowNull)
			{
				buffer.Append(" NOT NULL");
			}
			this.Transform(columnDefinition.Identity, buffer);
		}

		/// <summary>
		/// Same output as the ColumnDefinition overload, read from the AlterColumn's wrapped
		/// Definition; SourceColumn and DefaultValue are not written here.
		/// </summary>
		public virtual void Transform(AlterColumn alterColumn, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			this.Transform(alterColumn.Definition.ColumnName, buffer);
			buffer.Append(" ");
			this.Transform(alterColumn.Definition.Type, alterColumn.Definition.DataLength, buffer);
			buffer.Append(" ");
			if (!alterColumn.Definition.AllowNull)
			{
				buffer.Append(" NOT NULL");
			}
			this.Transform(alterColumn.Definition.Identity, buffer);
		}

		/// <summary>
		/// The default value is appended as it stands, with no quoting or escaping; no default is
		/// NULL.
		/// </summary>
		public virtual void TransformAlterColumnDefaultValue(AlterColumn alterColumn, StringBuilder buffer)
		{
			buffer.Append(alterColumn.DefaultValue ?? "NULL");
		}

		/// <summary>
		/// A null identity writes nothing. Otherwise Seed 1 and Increment 1 give " IDENTITY(1, 1)",
		/// and an Identity left as constructed gives " IDENTITY(0, 0)", since both properties are
		/// plain ints.
		/// </summary>
		protected virtual void Transform(Identity identity, StringBuilder buffer)
		{
			if (identity == null)
			{
				return;
			}
			buffer.AppendFormat(" IDENTITY({0}, {1})", identity.Seed, identity.Increment);
		}

		public virtual void Transform(ColumnName columnName, StringBuilder buffer)
		{
			buffer.AppendFormat(this.GetColumnNameFormat(), columnName.Name);
		}

		/// <summary>
		/// Qualified form built from the table format, the delimiter and the column format, e.g.
		/// "[Users].[Id]" with the defaults.
		/// </summary>
		public virtual void Transform(TableName tableName, ColumnName columnName, StringBuilder buffer)
		{
			this.Transform(tableName, buffer);
			buffer.Append(this.GetTableAndColumnDelimiter());
			buffer.AppendFormat(this.GetColumnNameFormat(), columnName.Name);
		}

		/// <summary>
		/// dataLength is used only for nvarchar and varchar, e.g. length 50 gives "[nvarchar] (50)".
		/// Any other type throws NotSupportedException.
		/// </summary>
		public virtual void Transform(ColumnType columnType, int dataLength, StringBuilder buffer)
		{
			switch (columnType)
			{
				case ColumnType.Integer:
					{
						buffer.Append("[integer]");
						break;
					}
				case ColumnType.NVarChar:
					{
						buffer.Append("[nvarchar] (" + dataLength + ")");
						break;
					}
                // Text, like the other fixed-size types below, ignores dataLength.
                case ColumnType.Text:
                    {
                        buffer.Append("[text]");
                        break;
                    }
				case ColumnType.VarChar:
					{
						buffer.Append("[varchar] (" + dataLength + ")");
						break;
					}
				case ColumnType.BigInt:
					{
						buffer.Append("[bigint]");
						break;
					}
				case ColumnType.DateTime:
					{
						buffer.Append("[datetime]");
						break;
					}
				case ColumnType.Boolean:
					{
						// ColumnType.Boolean is written as the SQL bit type.
						buffer.Append("[bit]");
						break;
					}
                default:
					{
						// The exception message names the unsupported enum value.
						throw new System.NotSupportedException(columnType + " is not supported");
					}
			}
		}

		/// <summary>
		/// Writes the quoted names separated by commas with no spaces, so Id and Name give
		/// "[Id],[Name]", and an empty sequence writes nothing. sep starts empty and becomes ","
		/// after the first column, so only later columns get the prefix.
		/// </summary>
		public virtual void Transform(IEnumerable<ColumnName> columns, StringBuilder buffer)
		{
			bool first = false;
			string sep = string.Empty;

			foreach (var column in columns)
			{
				buffer.Append(sep);
				this.Transform(column, buffer);
				if (!first)
				{
					first = true;
					sep = ",";
				}
			}
		}

		/// <summary>
		/// Produces a line such as "CONSTRAINT [P_N] PRIMARY KEY ([Id])" after a line break and
		/// tab, where P and N are the key's prefix and name.
		/// </summary>
		public virtual void Transform(CreateTable table, PrimaryKey primaryKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(this.GetTableConstraintNameFormat(), primaryKey.GetPrefix(), primaryKey.Name);
			buffer.Append(" PRIMARY KEY ");
			buffer.Append("(");
			this.Transform(primaryKey.Columns, buffer);
			buffer.Append(")");
		}

		/// <summary>
		/// Writes the local columns, then the referenced table and its columns, each list in the
		/// order the key holds it. Columns Ref on table Users column Id give "FOREIGN KEY ([Ref])
		/// REFERENCES [Users]([Id])". The two lists are written independently, so their pairing
		/// depends on the caller adding them in matching order.
		/// </summary>
		public virtual void Transform(CreateTable table, Constraints.ForeignKey foreignKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(this.GetTableConstraintNameFormat(), foreignKey.GetPrefix(), foreignKey.Name);
			buffer.Append(" FOREIGN KEY ");
			buffer.Append("(");
			this.Transform(foreignKey.Columns, buffer);
			buffer.Append(")");
			buffer.Append(" REFERENCES ");
			this.Transform(foreignKey.ForeignTable, buffer);
			buffer.Append("(");
			this.Transform(foreignKey.ForeignColumns, buffer);
			buffer.Append(")");

			// NoAction becomes NO ACTION and Cascade becomes CASCADE; the OnUpdate switch below
			// uses the same mapping.
			buffer.Append(" ON DELETE ");
			switch (foreignKey.OnDelete.Type)
			{
				case ForeignKeyActionType.NoAction:
					{
						buffer.Append("NO ACTION");
						break;
					}
				case ForeignKeyActionType.Cascade:
					{
						buffer.Append("CASCADE");
						break;
					}
			}

			buffer.Append(" ON UPDATE ");
			switch (foreignKey.OnUpdate.Type)
			{
				case ForeignKeyActionType.NoAction:
					{
						buffer.Append("NO ACTION");
						break;
					}
				case ForeignKeyActionType.Cascade:
					{
						buffer.Append("CASCADE");
						break;
					}
			}
		}

		/// <summary>
		/// Same layout as the primary key line, but with the UNIQUE keyword and the index's own
		/// prefix and name.
		/// </summary>
		public virtual void Transform(CreateTable table, UniqueIndex uniqueIndex, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(this.GetTableConstraintNameFormat(), uniqueIndex.GetPrefix(), uniqueIndex.Name);
			buffer.Append(" UNIQUE ");
			buffer.Append("(");
			this.Transform(uniqueIndex.Columns, buffer);
			buffer.Append(")");
		}

		/// <summary>
		/// AlterTableStatement counterpart of the CreateTable primary key overload, with identical
		/// output.
		/// </summary>
		public virtual void Transform(AlterTableStatement table, PrimaryKey primaryKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(this.GetTableConstraintNameFormat(), primaryKey.GetPrefix(), primaryKey.Name);
			buffer.Append(" PRIMARY KEY ");
			buffer.Append("(");
			this.Transform(primaryKey.Columns, buffer);
			buffer.Append(")");
		}

		/// <summary>
		/// Writes the same constraint name, columns and REFERENCES clause as the CreateTable
		/// overload, without ON DELETE or ON UPDATE clauses.
		/// </summary>
		public virtual void Transform(AlterTableStatement table, Constraints.ForeignKey foreignKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(this.GetTableConstraintNameFormat(), foreignKey.GetPrefix(), foreignKey.Name);
			buffer.Append(" FOREIGN KEY ");
			buffer.Append("(");
			this.Transform(foreignKey.Columns, buffer);
			buffer.Append(")");
			buffer.Append(" REFERENCES ");
			this.Transform(foreignKey.ForeignTable, buffer);
			buffer.Append("(");
			this.Transform(foreignKey.ForeignColumns, buffer);
			buffer.Append(")");
		}

		/// <summary>
		/// Identical output to the CreateTable unique index overload.
		/// </summary>
		public virtual void Transform(AlterTableStatement table, UniqueIndex uniqueIndex, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(this.GetTableConstraintNameFormat(), uniqueIndex.GetPrefix(), uniqueIndex.Name);
			buffer.Append(" UNIQUE ");
			buffer.Append("(");
			this.Transform(uniqueIndex.Columns, buffer);
			buffer.Append(")");
		}
	}
}
