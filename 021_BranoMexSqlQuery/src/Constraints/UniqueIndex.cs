using BranoMex.SqlQuery.Statements;

namespace BranoMex.SqlQuery.Constraints
{
    public sealed class UniqueIndex : TableConstraint
    {
        public UniqueIndex(string name, TableName tableName) : base(TableConstraintType.Unique, name, tableName)
        {
        }

        /// <summary>
        /// Adds a column and returns the index, so several columns can be chained.
        /// </summary>
        public new UniqueIndex AddColumn(string columnName)
        {
            base.AddColumn(columnName);
            return this;
        }

        /// <summary>
        /// Short prefix that identifies a unique index constraint.
        /// </summary>
        public override string GetPrefix()
        {
            return "UIX";
        }
    }
}
