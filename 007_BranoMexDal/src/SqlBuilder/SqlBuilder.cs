/*
 * Turns statement objects into SQL text appended to a caller's StringBuilder. A batch is
 * dispatched per statement type, and each table writer hands its elements to column and constraint
 * writers. Those writers in turn call the name and type writers. Quoting comes from small format
 * hooks, and every writer is virtual, so a dialect subclass can replace single pieces while
 * reusing the rest of the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.SqlBuilder
{
	public abstract class SqlBuilder : ISqlBuilder
	{
		private const string Space = " ";
		private const string OpenBracket = "(";
		private const string ClosedBracket = ")";
		
		/// <summary>
		/// By default, table, column and constraint names are wrapped in square brackets;
		/// subclasses override these hooks to change the quoting.
		/// </summary>
		protected virtual string GetTableNameFormat() { return "[{0}]"; }
		protected virtual string GetTableAndColumnDelimiter() { return "."; }
		protected virtual string GetColumnNameFormat() { return "[{0}]"; }
		protected virtual string GetTableConstraintNameFormat() { return "[{0}_{1}]"; }
		#region Implementation of ISqlBuilder

		/// <summary>
		/// Each statement is preceded by a blank line and sent to the overload for its Type, so
		/// subclass overrides take effect. A type with no case adds only the blank line.
		/// </summary>
		public virtual void Transform(Statements statements, StringBuilder buffer)
		{
			foreach (TableStatement tableStatement in statements)
			{
				buffer.AppendLine();
				switch(tableStatement.Type)
				{
					case TableStatementType.Alter:
						Transform((AlterTableStatement) tableStatement, buffer);
						break;
					case TableStatementType.Create:
						Transform((CreateTable) tableStatement, buffer);
						break;
					case TableStatementType.Drop:
						Transform((DropTableStatement) tableStatement, buffer);
						break;
					case TableStatementType.Empty:
						Transform((EmptyTableStatement)tableStatement, buffer);
						break;
					default :
						break;
				}
			}
		}

		public virtual void Transform(DropTableStatement tableStatement, StringBuilder buffer)
		{
			buffer.Append("DROP TABLE ");
			Transform(tableStatement.TableName, buffer);
			buffer.Append(";");
		}

		public virtual void Transform(EmptyTableStatement tableStatement, StringBuilder buffer)
		{
			buffer.Append("TRUNCATE TABLE ");
			Transform(tableStatement.TableName, buffer);
			buffer.Append(";");
		}
		
		/// <summary>
		/// A create-table element that is neither a column nor a constraint throws
		/// NotSupportedException.
		/// </summary>
		protected virtual void Transform(CreateTable table, TableElement tableElement, StringBuilder buffer)
		{
			switch(tableElement.TableElementType)
			{
				case TableElementType.Column:
					Transform((ColumnDefinition) tableElement, buffer);
					break;
				case TableElementType.Constraint:
					Transform(table, (TableConstraint) tableElement, buffer);
					break;
				default :
					throw new NotSupportedException("Unknown table constraint");
			}
		}
		/// <summary>
		/// This is the same routing for an alter statement, except that column elements are cast to
		/// AlterColumn.
		/// </summary>
		protected virtual void Transform(AlterTableStatement table, TableElement tableElement, StringBuilder buffer)
		{
			switch(tableElement.TableElementType)
			{
				case TableElementType.Column:
					Transform((AlterColumn) tableElement, buffer);
					break;
				case TableElementType.Constraint:
					Transform(table, (TableConstraint) tableElement, buffer);
					break;
				default :
					throw new NotSupportedException("Unknown table constraint");
			}
		}
		/// <summary>
		/// Only foreign key, primary key and unique constraints are handled; any other kind throws.
		/// </summary>
		protected virtual void Transform(CreateTable table, TableConstraint tableConstraint, StringBuilder buffer)
		{
			switch(tableConstraint.Type)
			{
				case TableConstraintType.ForeignKey:
					Transform(table, (ForeignKey) tableConstraint, buffer);
					break;
				case TableConstraintType.PrimaryKey:
					Transform(table, (PrimaryKey) tableConstraint, buffer);
					break;
				case TableConstraintType.Unique:
					Transform(table, (UniqueIndex) tableConstraint, buffer);
					break;
				default :
					throw new NotSupportedException("Unknown table constraint");
			}
		}
		protected virtual void Transform(AlterTableStatement table, TableConstraint tableConstraint, StringBuilder buffer)
		{
			switch(tableConstraint.Type)
			{
				case TableConstraintType.ForeignKey:
					Transform(table, (ForeignKey) tableConstraint, buffer);
					break;
				case TableConstraintType.PrimaryKey:
					Transform(table, (PrimaryKey) tableConstraint, buffer);
					break;
				case TableConstraintType.Unique:
					Transform(table, (UniqueIndex) tableConstraint, buffer);
					break;
				default :
					throw new NotSupportedException("Unknown table constraint");
			}
		}
		public virtual void Transform(CreateTable tableStatement, StringBuilder buffer)
		{
			buffer.Append("CREATE TABLE ");
			Transform(tableStatement.TableName, buffer);
			buffer.AppendLine("(");
			buffer.AppendLine();
			// Every element is followed by a comma, and the trailing comma is cut after the loop,
			// so element writers need not know their position.
			foreach (TableElement tableElement in tableStatement.Elements)
			{
				Transform(tableStatement, tableElement, buffer);
				buffer.Append(",");
			}
			// remove the last comma
			buffer.Remove(buffer.Length - 1, 1);
			buffer.AppendLine();
			buffer.AppendLine();
			buffer.AppendLine(");");
			buffer.AppendLine();
		}
		/// <summary>
		/// Writes the altered table's target shape as a plain CREATE TABLE under its own name and
		/// moves no data. The SQLite builder first renames the existing table so this name is free.
		/// </summary>
		public virtual void Transform(AlterTableStatement tableStatement, StringBuilder buffer)
		{
			buffer.Append("CREATE TABLE ");
			Transform(tableStatement.TableName, buffer);
			buffer.AppendLine("(");
			buffer.AppendLine();
			foreach (TableElement tableElement in tableStatement.Elements)
			{
				Transform(tableStatement, tableElement, buffer);
				buffer.Append(",");
			}
			// remove the last comma
			buffer.Remove(buffer.Length - 1, 1);
			buffer.AppendLine();
			buffer.AppendLine();
			buffer.AppendLine(");");
			buffer.AppendLine();
		}
		public virtual void Transform(TableName table, StringBuilder buffer)
		{
			buffer.AppendFormat(GetTableNameFormat(), table.Name);
		}
		/// <summary>
		/// Each column goes on its own tab-indented line: name, type, NOT NULL when nulls are
		/// disallowed, then any identity clause.
		/// </summary>
		public virtual void Transform(ColumnDefinition columnDefinition, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append( "\t" );
			Transform(columnDefinition.ColumnName, buffer);
			buffer.Append(" ");
			Transform(columnDefinition.Type, columnDefinition.DataLength, buffer);
			buffer.Append(" ");
			if (columnDefinition.AllowNull == false)
			{
				buffer.Append( " NOT NULL" );
			}
			Transform(columnDefinition.Identity, buffer);
		}
		/// <summary>
		/// Mirrors the column writer but reads from the alter column's Definition; its default
		/// value is used only by the SQLite copy query.
		/// </summary>
		public virtual void Transform(AlterColumn alterColumn, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			Transform(alterColumn.Definition.ColumnName, buffer);
			buffer.Append(" ");
			Transform(alterColumn.Definition.Type, alterColumn.Definition.DataLength, buffer);
			buffer.Append(" ");
			if (alterColumn.Definition.AllowNull == false)
			{
				buffer.Append(" NOT NULL");
			}
			Transform(alterColumn.Definition.Identity, buffer);
		}
		/// <summary>
		/// Non-text defaults are written raw, so the value's string form must already be valid SQL;
		/// no default is NULL.
		/// </summary>
		public virtual void TransformAlterColumnDefaultValue(AlterColumn alterColumn, StringBuilder buffer)
		{
			buffer.Append(alterColumn.DefaultValue ?? "NULL");
		}

		protected virtual void Transform(Identity identity, StringBuilder buffer)
		{
			if (identity == null)
				return;

			// Seed 1 and increment 1 give IDENTITY(1, 1).
			buffer.AppendFormat(" IDENTITY({0}, {1})", identity.Seed, identity.Increment);
		}

		public virtual void Transform(ColumnName columnName, StringBuilder buffer)
		{
			buffer.AppendFormat(GetColumnNameFormat(), columnName.Name);
		}

		/// <summary>
		/// With the default hooks this writes a qualified name such as [Orders].[Id].
		/// </summary>
		public virtual void Transform(TableName tableName, ColumnName columnName, StringBuilder buffer)
		{
			Transform(tableName, buffer);

			buffer.Append(GetTableAndColumnDelimiter());

			buffer.AppendFormat(GetColumnNameFormat(), columnName.Name);
		}

		/// <summary>
		/// Only String and VarChar carry the length, so a String of length 50 becomes [nvarchar]
		/// (50).
		/// </summary>
		public virtual void Transform(ColumnType columnType, int dataLength, StringBuilder buffer)
		{
			switch (columnType)
			{
				case ColumnType.Integer:
					buffer.Append("[integer]");
					break;
				case ColumnType.String:
					buffer.Append("[nvarchar] (" + dataLength + ")");
					break;
				case ColumnType.Text:
					buffer.Append("[text]");
					break;
				case ColumnType.VarChar:
					buffer.Append("[varchar] (" + dataLength + ")");
					break;
				case ColumnType.BigInt:
					buffer.Append("[bigint]");
					break;
				case ColumnType.DateTime:
					buffer.Append("[datetime]");
					break;
				case ColumnType.Boolean:
					buffer.Append("[bit]");
					break;
				default :
					// A type not listed above aborts the whole script.
					throw new NotSupportedException(columnType + " is not supported");
			}
		}

		/// <summary>
		/// Names are separated by commas without spaces, so Id and Name become [Id],[Name]; an
		/// empty sequence writes nothing.
		/// </summary>
		public virtual void Transform(IEnumerable<ColumnName> columns, StringBuilder buffer)
		{
			bool first = false;
			string delimeter = string.Empty;
			foreach (ColumnName columnName in columns)
			{
				buffer.Append(delimeter);
				Transform(columnName, buffer);
				if (first == false)
				{
					first = true;
					delimeter = ",";
				}
			}
		}
		/// <summary>
		/// The constraint name is built from the constraint's prefix and name, so prefix P and name
		/// N give [P_N] by default.
		/// </summary>
		public virtual void Transform(CreateTable table, PrimaryKey primaryKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(GetTableConstraintNameFormat(), primaryKey.GetPrefix(), primaryKey.Name);
			buffer.Append(" PRIMARY KEY ");
			buffer.Append("(");
			Transform(primaryKey.Columns, buffer);
			buffer.Append(")");
		}

		public virtual void Transform(CreateTable table, ForeignKey foreignKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(GetTableConstraintNameFormat(), foreignKey.GetPrefix(), foreignKey.Name);
			buffer.Append(" FOREIGN KEY ");
			buffer.Append("(");
			Transform(foreignKey.Columns, buffer);
			buffer.Append(")");
			buffer.Append(" REFERENCES ");
			Transform(foreignKey.ForeignTable, buffer);
			buffer.Append("(");
			Transform(foreignKey.ForeignColumns, buffer);
			buffer.Append(")");
			buffer.Append(" ON DELETE ");
			// Each action clause is chosen from the foreign key's OnDelete or OnUpdate type.
			switch (foreignKey.OnDelete.Type)
			{
				case ForeignKeyActionType.Cascade:
					buffer.Append("CASCADE");
					break;
				case ForeignKeyActionType.NoAction:
					buffer.Append("NO ACTION");
					break;
			}
			buffer.Append(" ON UPDATE ");
			switch (foreignKey.OnUpdate.Type)
			{
				case ForeignKeyActionType.Cascade:
					buffer.Append("CASCADE");
					break;
				case ForeignKeyActionType.NoAction:
					buffer.Append("NO ACTION");
					break;
			}
		}

		public virtual void Transform(CreateTable table, UniqueIndex uniqueIndex, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(GetTableConstraintNameFormat(), uniqueIndex.GetPrefix(), uniqueIndex.Name);			
			buffer.Append(" UNIQUE ");
			buffer.Append("(");
			Transform(uniqueIndex.Columns, buffer);
			buffer.Append(")");
		}

		/// <summary>
		/// The alter-statement primary key and unique writers produce the same text as their
		/// create-table counterparts.
		/// </summary>
		public virtual void Transform(AlterTableStatement table, PrimaryKey primaryKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(GetTableConstraintNameFormat(), primaryKey.GetPrefix(), primaryKey.Name);
			buffer.Append(" PRIMARY KEY ");
			buffer.Append("(");
			Transform(primaryKey.Columns, buffer);
			buffer.Append(")");			
		}

		/// <summary>
		/// The alter form of a foreign key ends after the referenced columns, with no ON DELETE or
		/// ON UPDATE clause.
		/// </summary>
		public virtual void Transform(AlterTableStatement table, ForeignKey foreignKey, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(GetTableConstraintNameFormat(), foreignKey.GetPrefix(), foreignKey.Name);
			buffer.Append(" FOREIGN KEY ");
			buffer.Append("(");
			Transform(foreignKey.Columns, buffer);
			buffer.Append(")");
			buffer.Append(" REFERENCES ");
			Transform(foreignKey.ForeignTable, buffer);
			buffer.Append("(");
			Transform(foreignKey.ForeignColumns, buffer);
			buffer.Append(")");	
		}

		public virtual void Transform(AlterTableStatement table, UniqueIndex uniqueIndex, StringBuilder buffer)
		{
			buffer.AppendLine();
			buffer.Append("\t");
			buffer.Append("CONSTRAINT ");
			buffer.AppendFormat(GetTableConstraintNameFormat(), uniqueIndex.GetPrefix(), uniqueIndex.Name);
			buffer.Append(" UNIQUE ");
			buffer.Append("(");
			Transform(uniqueIndex.Columns, buffer);
			buffer.Append(")");						
		}

		#endregion
	}
}
