/*
 * Shared base for primary key, foreign key and unique constraints, each registered as a table
 * element of type Constraint. It holds the constraint type, the name, the owning table and the
 * ordered list of key columns, and each subclass supplies its short name prefix through GetPrefix.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.SqlQuery.Constraints
{
    public abstract class TableConstraint : TableElement
    {
        private readonly TableConstraintType _tableConstraintType;
        private readonly List<ColumnName> _columns;

        public abstract string GetPrefix();

        protected TableConstraint(TableConstraintType tableConstraintType, string name, TableName tableName)
            : base(Statements.TableElementType.Constraint)
        {
            _tableConstraintType = tableConstraintType;
            _columns = new List<ColumnName>();
            Name = name;
            TableName = tableName;
        }

        public void AddColumn(string columnName)
        {
            // Columns keep insertion order, and duplicates are not checked.
            _columns.Add(ColumnName.Create(columnName));
        }

        public IEnumerable<ColumnName> Columns
        {
            get { return _columns.AsEnumerable(); }
        }

        public TableConstraintType Type
        {
            get { return _tableConstraintType; }
        }

        public string Name { get; set; }

        public TableName TableName { get; set; }
    }
}
