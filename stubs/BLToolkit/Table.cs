// Stand-in for BLToolkit's Data.Linq Table<T> and its insert/update/delete extensions (BLToolkit is
// served by no registry), handing on to linq2db's ITable<T> and LinqExtensions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;

namespace BLToolkit.Data.Linq
{
    /// <summary>The rows of one mapped table as a query; Where, Select, OrderBy and so on run in SQL.</summary>
    public sealed class Table<T> : IQueryable<T> where T : class
    {
        internal Table(ITable<T> table)
        {
            Inner = table;
        }

        internal ITable<T> Inner { get; }

        public Type ElementType => typeof(T);

        public Expression Expression => Inner.Expression;

        public IQueryProvider Provider => Inner.Provider;

        public IEnumerator<T> GetEnumerator()
        {
            return Inner.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class TableExtensions
    {
        /// <summary>Inserts one row with the columns the setter assigns; returns the rows inserted.</summary>
        public static int Insert<T>(this Table<T> table, Expression<Func<T>> setter) where T : class
        {
            return LinqExtensions.Insert(table.Inner, setter);
        }

        /// <summary>Inserts one row and returns the identity the database gave it.</summary>
        public static object InsertWithIdentity<T>(this Table<T> table, Expression<Func<T>> setter) where T : class
        {
            return LinqExtensions.InsertWithIdentity(table.Inner, setter);
        }

        /// <summary>Inserts the entity with its mapped columns and returns the identity the database gave it.</summary>
        public static object InsertWithIdentity<T>(this Table<T> table, T item) where T : class
        {
            return table.Inner.DataContext.InsertWithIdentity(item);
        }

        /// <summary>Sets the rows matching predicate as setter says; returns the rows changed.</summary>
        public static int Update<T>(this Table<T> table, Expression<Func<T, bool>> predicate, Expression<Func<T, T>> setter) where T : class
        {
            return LinqExtensions.Update(table.Inner, predicate, setter);
        }

        /// <summary>Sets every row of the query as setter says; returns the rows changed.</summary>
        public static int Update<T>(this IQueryable<T> source, Expression<Func<T, T>> setter)
        {
            return LinqExtensions.Update(Unwrap(source), setter);
        }

        /// <summary>Deletes the rows matching predicate; returns the rows deleted.</summary>
        public static int Delete<T>(this Table<T> table, Expression<Func<T, bool>> predicate) where T : class
        {
            return LinqExtensions.Delete(table.Inner, predicate);
        }

        /// <summary>Deletes every row of the query; returns the rows deleted.</summary>
        public static int Delete<T>(this IQueryable<T> source)
        {
            return LinqExtensions.Delete(Unwrap(source));
        }

        // A Table<T> hands out linq2db's provider and expression, so this gives linq2db's own query.
        private static IQueryable<T> Unwrap<T>(IQueryable<T> source)
        {
            return source.Provider.CreateQuery<T>(source.Expression);
        }
    }
}
