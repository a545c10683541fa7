/*
 * Base for anything inside a table statement. The element type is fixed at construction, and
 * SqlBuilder reads it to choose the cast and overload.
 */
namespace BranoMex.SqlQuery.Statements
{
	public abstract class TableElement
	{
		readonly TableElementType _tableElementType;

		protected TableElement(TableElementType tableElementType)
		{
			this._tableElementType = tableElementType;
		}

		public TableElementType TableElementType
		{
			get
			{
				return this._tableElementType;
			}
		}
	}
}
