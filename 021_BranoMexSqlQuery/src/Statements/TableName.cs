/*
 * Wraps a table name string built only through Create; ToString returns that stored name
 * unchanged.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class TableName
	{
		private TableName(string name)
		{
			Name = name;
		}

		public static TableName Create(string tableName)
		{
			return new TableName(tableName);
		}

		public override string ToString()
		{
			return Name;
		}

		public string Name { get; private set; }
	}
}
