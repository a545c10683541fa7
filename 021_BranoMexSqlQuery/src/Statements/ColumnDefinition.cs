/*
 * Describes one column's name, type, length, nullability and optional identity, with defaults set
 * in the constructor.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class ColumnDefinition : TableElement
	{
		public ColumnDefinition(ColumnName columnName)
			: base(TableElementType.Column)
		{
			this.ColumnName = columnName;
			this.AllowNull = false;
			this.Type = ColumnType.Integer;
			// Used only when Type is NVarChar or VarChar; the other types ignore it.
			this.DataLength = 50;
		}

		public ColumnName ColumnName
		{
			get;
			set;
		}

		public ColumnType Type
		{
			get;
			set;
		}

		public int DataLength
		{
			get;
			set;
		}

		public bool AllowNull
		{
			get;
			set;
		}

		/// <summary>
		/// Null means no IDENTITY clause is written.
		/// </summary>
		public Identity Identity { get; set; }
	}
}
