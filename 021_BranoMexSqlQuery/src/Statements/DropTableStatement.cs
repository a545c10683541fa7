namespace BranoMex.SqlQuery.Statements
{
	/// <summary>
	/// Fixes the statement type to Drop, which the builder switches on.
	/// </summary>
	public abstract class DropTableStatement : TableStatement
	{
		protected DropTableStatement(TableName tableName)
			: base(tableName, TableStatementType.Drop)
		{
		}
	}
}
