// Stand-in for BLToolkit's attribute mapping (BLToolkit is served by no registry): a linq2db
// metadata reader that reads BLToolkit's mapping attributes, so the entity classes map as they are.
using System;
using System.Collections.Generic;
using System.Reflection;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;
using LinqToDB.Mapping;
using LinqToDB.Metadata;

namespace BLToolkit.Reflection
{
    public sealed class AttributeMetadataReader : IMetadataReader
    {
        /// <summary>The schema every DbManager uses; built on first use, after MonoRuntime.Register.</summary>
        public static readonly LinqToDB.Mapping.MappingSchema Schema = CreateSchema();

        static LinqToDB.Mapping.MappingSchema CreateSchema()
        {
            var schema = new LinqToDB.Mapping.MappingSchema("BLToolkit");
            schema.AddMetadataReader(new AttributeMetadataReader());
            return schema;
        }

        /// <summary>[TableName] gives the table; every public member is a column unless [MapIgnore].</summary>
        public MappingAttribute[] GetAttributes(Type type)
        {
            var tableName = (TableNameAttribute)Attribute.GetCustomAttribute(type, typeof(TableNameAttribute), true);
            if (tableName == null)
                return Array.Empty<MappingAttribute>();
            var table = new TableAttribute { IsColumnAttributeRequired = false };
            if (tableName.Name != null)
                table.Name = tableName.Name;
            return new MappingAttribute[] { table };
        }

        public MappingAttribute[] GetAttributes(Type type, MemberInfo memberInfo)
        {
            var result = new List<MappingAttribute>();
            if (Attribute.IsDefined(memberInfo, typeof(MapIgnoreAttribute), true))
                result.Add(new NotColumnAttribute());
            if (Attribute.IsDefined(memberInfo, typeof(DataAccess.PrimaryKeyAttribute), true))
                result.Add(new LinqToDB.Mapping.PrimaryKeyAttribute());
            if (Attribute.IsDefined(memberInfo, typeof(DataAccess.IdentityAttribute), true))
                result.Add(new LinqToDB.Mapping.IdentityAttribute());
            if (Attribute.IsDefined(memberInfo, typeof(NonUpdatableAttribute), true))
                result.Add(new ColumnAttribute { SkipOnUpdate = true });
            return result.ToArray();
        }

        public MemberInfo[] GetDynamicColumns(Type type)
        {
            return Array.Empty<MemberInfo>();
        }

        public string GetObjectID()
        {
            return "." + nameof(AttributeMetadataReader) + ".";
        }
    }
}
