/*
 * Wraps a ColumnDefinition for an altered table, together with an optional source column and
 * default value that are set through chaining setters returning the same instance.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class AlterColumn : TableElement
	{
		readonly ColumnDefinition _columnDefinition;

		public AlterColumn(ColumnName columnName)
			: base(TableElementType.Column)
		{
			_columnDefinition = new ColumnDefinition(columnName);
		}

		public AlterColumn SetSourceColumn(string columnName)
		{
			// A null name clears SourceColumn rather than creating a ColumnName.
			this.SourceColumn = columnName == null ? null : ColumnName.Create(columnName);
			return this;
		}

		public AlterColumn SetDefaultValue(string defaultValue)
		{
			this.DefaultValue = defaultValue;
			return this;
		}

		public ColumnName SourceColumn
		{
			get; set;
		}

		public string DefaultValue
		{
			get; set;
		}

		public ColumnDefinition Definition
		{
			get { return _columnDefinition; }
		}
	}
}
