/*
 * Base for drop statements, fixing the statement type to Drop for SqlBuilder's dispatch.
 */
namespace BranoMex.SqlQuery.Statements
{
	public abstract class DropTableStatement : TableStatement
	{
		protected DropTableStatement(TableName tableName)
			: base(tableName, TableStatementType.Drop)
		{
		}
	}
}
