/*
 * Base for empty statements, tagging them with TableStatementType.Empty so SqlBuilder casts them
 * correctly.
 */
namespace BranoMex.SqlQuery.Statements
{
	public abstract class EmptyTableStatement : TableStatement
	{
		protected EmptyTableStatement(TableName tableName)
			: base(tableName, TableStatementType.Empty)
		{
			
		}
	}
}
