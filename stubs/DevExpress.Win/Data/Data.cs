// Stand-ins for DevExpress.Data types (DevExpress is served by no registry): sort order, selection change
// arguments, and the list access that editors and views use to read a DataSource.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Reads rows and member values from any data source WinForms binding accepts.</summary>
    internal static class DataSourceHelper
    {
        public static IList GetList(object dataSource, string dataMember = null)
        {
            switch (dataSource)
            {
                case null: return new object[0];
                case DataSet set when !string.IsNullOrEmpty(dataMember): return ((IListSource)set.Tables[dataMember]).GetList();
                case IListSource source: return source.GetList();
                case IList list: return list;
                case IEnumerable enumerable:
                    var result = new ArrayList();
                    foreach (var row in enumerable) result.Add(row);
                    return result;
                default: return new[] { dataSource };
            }
        }

        /// <summary>The value of <paramref name="member"/> in <paramref name="row"/>, or the row itself when no member is named.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property?.GetValue(row);
        }

        public static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a).Equals(Convert.ToDecimal(b)); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
            }
            return false;
        }
    }
}
