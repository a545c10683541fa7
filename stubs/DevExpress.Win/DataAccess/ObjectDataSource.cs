// Stand-in for DevExpress.DataAccess.ObjectBinding.ObjectDataSource (DevExpress is served by no
// registry): a report data source that holds either a row type (design time) or the rows themselves
// and hands them to binding as a list.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectDataSource : Component, ISupportInitialize, IListSource
    {
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) : this() { container?.Add(this); }

        /// <summary>A Type (no rows yet) or the rows.</summary>
        public object DataSource { get; set; }
        public string Name { get; set; }

        bool IListSource.ContainsListCollection => false;

        IList IListSource.GetList() =>
            DataSource is Type type ? (IList)Activator.CreateInstance(typeof(BindingList<>).MakeGenericType(type)) : DataSourceHelper.GetList(DataSource);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
