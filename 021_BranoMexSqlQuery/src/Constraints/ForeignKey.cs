/*
 * Describes a foreign key as a table constraint built by chained calls: the key's own columns go
 * through AddColumn, the referenced table through SetForeignTable and its columns through
 * AddForeignColumn. Because SetForeignTable empties the foreign column list, it has to be called
 * before the foreign columns are added. Delete and update actions start as Cascade and are changed
 * through the Type of OnDelete and OnUpdate.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.SqlQuery.Constraints
{
    public sealed class ForeignKey : TableConstraint
    {
        private readonly List<ColumnName> _foreignColumns;
        private readonly ForeignKeyAction _onDelete;
        private readonly ForeignKeyAction _onUpdate;

        public ForeignKey(string name, TableName tableName)
            : base(TableConstraintType.ForeignKey, name, tableName)
        {
            _foreignColumns = new List<ColumnName>();
            // Both actions are set to Cascade here, overriding the NoAction that a new
            // ForeignKeyAction gets by default.
            _onDelete = new ForeignKeyAction(ForeignKeyActionName.OnDelete) { Type = ForeignKeyActionType.Cascade };
            _onUpdate = new ForeignKeyAction(ForeignKeyActionName.OnUpdate) { Type = ForeignKeyActionType.Cascade };
        }

        public override string GetPrefix()
        {
            return "FK";
        }

        /// <summary>
        /// Adds a column of this table and returns the key, so the foreign column can follow.
        /// </summary>
        public new ForeignKey AddColumn(string columnName)
        {
            // The chained version hides the base one only for calls typed as ForeignKey; through a
            // TableConstraint reference the base method runs and returns nothing.
            base.AddColumn(columnName);
            return this;
        }

        public ForeignKey AddForeignColumn(string columnName)
        {
            _foreignColumns.Add(ColumnName.Create(columnName));
            return this;
        }

        public ForeignKey SetForeignTable(string tableName)
        {
            ForeignTable = TableName.Create(tableName);
            // Clearing keeps old foreign columns from being paired with a new table, so
            // SetForeignTable("A").AddForeignColumn("Id").SetForeignTable("B") leaves no foreign
            // columns.
            _foreignColumns.Clear();

            return this;
        }

        public IEnumerable<ColumnName> ForeignColumns
        {
            get { return _foreignColumns.AsEnumerable(); }
        }

        public TableName ForeignTable { get; set; }

        public ForeignKeyAction OnDelete
        {
            get { return _onDelete; }
        }

        public ForeignKeyAction OnUpdate
        {
            get { return _onUpdate; }
        }
    }

    /// <summary>
    /// Pairs the event an action applies to, fixed at construction, with an action type that can be
    /// changed later.
    /// </summary>
    public sealed class ForeignKeyAction
    {
        private readonly ForeignKeyActionName _actionName;

        public ForeignKeyAction(ForeignKeyActionName actionName)
            : this(actionName, ForeignKeyActionType.NoAction)
        {
        }

        private ForeignKeyAction(ForeignKeyActionName actionName, ForeignKeyActionType actionType)
        {
            Type = actionType;
            _actionName = actionName;
        }

        public ForeignKeyActionType Type { get; set; }

        public ForeignKeyActionName Name
        {
            get { return _actionName; }
        }
    }
}
