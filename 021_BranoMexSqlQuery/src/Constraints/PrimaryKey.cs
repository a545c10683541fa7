/*
 * Primary key constraint that adds nothing to the base class but its constraint type and the "PK"
 * name prefix.
 */
using BranoMex.SqlQuery.Statements;

namespace BranoMex.SqlQuery.Constraints
{
    public sealed class PrimaryKey : TableConstraint
    {
        public PrimaryKey(string name, TableName tableName) : base(TableConstraintType.PrimaryKey, name, tableName)
        {
        }

        public override string GetPrefix()
        {
            return "PK";
        }
    }
}
