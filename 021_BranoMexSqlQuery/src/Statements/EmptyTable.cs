/*
 * Concrete statement that SqlBuilder writes as TRUNCATE TABLE for the named table.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class EmptyTable : EmptyTableStatement
	{
		public EmptyTable(string tableName)
			: base(TableName.Create(tableName))
		{
		}
	}
}
