/*
 * Ordered collection of table statements that serves as the entry point for building them. Each
 * factory method creates a statement, lets an optional initializer fill it and appends it.
 * Enumeration returns the statements in the order they were added, which is the order SqlBuilder
 * emits them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BranoMex.SqlQuery.Statements
{
    public sealed class Statements : IEnumerable<TableStatement>
    {
        readonly List<TableStatement> _statements = new List<TableStatement>();

        /// <summary>
        /// Returns the new statement for chaining, unlike the other factories, which take an
        /// initializer instead.
        /// </summary>
        public CreateTable CreateTable(string tableName)
        {
            var createTable = new CreateTable(tableName);
            this._statements.Add(createTable);

            return createTable;
        }

        public void DropTable(string tableName, Action<DropTable> initializer = null)
        {
            DropTable dropTable = new DropTable(tableName);
            if (initializer != null)
            {
                initializer(dropTable);
            }
            this._statements.Add(dropTable);
        }

        public void EmptyTable(string tableName, Action<EmptyTable> initializer = null)
        {
            EmptyTable emptyTable = new EmptyTable(tableName);
            if (initializer != null)
            {
                initializer(emptyTable);
            }
            this._statements.Add(emptyTable);
        }

		/// <summary>
		/// The initializer may be null, which leaves an alter statement with no elements.
		/// </summary>
		public void AlterTable(string tableName, Action<AlterTable> initializer)
		{
			AlterTable alterTable = new AlterTable(tableName);
			if (initializer != null)
			{
				initializer(alterTable);
			}
			this._statements.Add(alterTable);
		}

        /// <summary>
        /// Both enumerators come from the underlying list, so adding a statement during a foreach
        /// over this collection throws InvalidOperationException.
        /// </summary>
        IEnumerator<TableStatement> IEnumerable<TableStatement>.GetEnumerator()
        {
            return this._statements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._statements.GetEnumerator();
        }
    }
}
