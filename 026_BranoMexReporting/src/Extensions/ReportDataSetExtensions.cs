/*
 * Reads ReportDataSetAttribute metadata from a type's properties and turns it into an empty
 * DataTable schema. GetDictioaryIndexFieldName collects the attributed properties in Index order.
 * GetGridDataSource builds one column per entry and forms a primary key from the entries marked
 * IsPrimaryKey. The two value readers forward to shared attribute helpers with
 * ReportDataSetAttribute fixed as the attribute type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using DevExpress.XtraEditors;

namespace BranoMex.Reporting.Extensions
{
    public static class ReportDataSetExtensions
    {
        public static T GetValueReportDataSetAttribute<T>(this Type entityClassType, string propName,
            string attributePropName, T defaultValue)
        {
            return entityClassType
                .GetValueAttributeProperty<T, ReportDataSetAttribute>(propName, attributePropName, defaultValue);
        }
        public static string GetAttributeValueAttributeProperty(this Type entityClassType, string availabilityAttributeName, string attributeName)
        {
            return
                entityClassType.GetAttributeValueAttributeProperty<string, ReportDataSetAttribute>(
                    availabilityAttributeName,
                    attributeName, string.Empty);
        }

        /// <summary>
        /// Each returned attribute gets Type and FieldName from its property before sorting, and a
        /// property carrying several such attributes contributes only the first. OrderBy is stable,
        /// so equal Index values keep the order that GetProperties returned.
        /// </summary>
        public static List<ReportDataSetAttribute> GetDictioaryIndexFieldName(this Type entityType)
        {
            var dic = new List<ReportDataSetAttribute>();

            foreach (PropertyInfo p in entityType.GetProperties().Where(p => p.IsDefined(typeof(ReportDataSetAttribute))).ToList())
            {
                var result = p.GetCustomAttributes(typeof(ReportDataSetAttribute), true).FirstOrDefault() as ReportDataSetAttribute;
                if (result != null)
                {
                    result.Type = p.PropertyType;
                    result.FieldName = p.Name;
                    dic.Add(result);
                }

            }
            return dic.OrderBy(r => r.Index).ToList();
        }

        public static DataTable GetGridDataSource<T>()
        {
            return GetGridDataSource(typeof(T));
        }
        public static DataTable GetGridDataSource(this Type type)
        {
            var result = new DataTable();
            List<ReportDataSetAttribute> dics = GetDictioaryIndexFieldName(type);
            var primaryCols = new List<DataColumn>();
            foreach (
                ReportDataSetAttribute dictioaryIndexFieldName in dics)
            {
                var col = new DataColumn(dictioaryIndexFieldName.FieldName, dictioaryIndexFieldName.Type);
                if (dictioaryIndexFieldName.IsPrimaryKey)
                {
                    primaryCols.Add(col);
                }
                result.Columns.Add(col);
            }

            // The key columns follow Index order, which is the order in which Find expects its
            // values; with no IsPrimaryKey entries the key is empty.
            result.PrimaryKey = primaryCols.ToArray();
            return result;
        }
    }
}
