/*
 * Wraps a column name string, built only through Create because the constructor is private.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class ColumnName
	{
		private ColumnName(string name)
		{
			this.Name = name;
		}

		public static ColumnName Create(string columnName)
		{
			return new ColumnName(columnName);
		}

		public string Name { get; private set; }
	}
}
