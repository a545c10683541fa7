// Stand-in for BLToolkit's mapping attributes (BLToolkit is served by no registry); the metadata
// reader of this stand-in hands them on to linq2db.
using System;

namespace BLToolkit.DataAccess
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class TableNameAttribute : Attribute
    {
        public TableNameAttribute()
        {
        }

        public TableNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IdentityAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NonUpdatableAttribute : Attribute
    {
    }
}

namespace BLToolkit.Mapping
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public sealed class MapIgnoreAttribute : Attribute
    {
    }
}
