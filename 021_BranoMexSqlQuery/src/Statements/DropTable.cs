/*
 * Concrete drop statement built from a plain table name string.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class DropTable : DropTableStatement
	{
		public DropTable(string tableName)
			: base(TableName.Create(tableName))
		{
		}
	}
}
