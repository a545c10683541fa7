/*
 * Base for all table statements, holding the table name and statement type, both set once in the
 * constructor. SqlBuilder switches on Type and casts to the matching class, so each subclass must
 * pass the type that fits it.
 */
namespace BranoMex.SqlQuery.Statements
{
	public abstract class TableStatement
	{
		readonly TableName _tableName;
		readonly TableStatementType _tableStatementType;

		protected TableStatement(TableName tableName, TableStatementType tableStatementType)
		{
			this._tableName = tableName;
			this._tableStatementType = tableStatementType;
		}

		public TableName TableName
		{
			get
			{
				return this._tableName;
			}
		}

		public TableStatementType Type
		{
			get
			{
				return this._tableStatementType;
			}
		}
	}
}
