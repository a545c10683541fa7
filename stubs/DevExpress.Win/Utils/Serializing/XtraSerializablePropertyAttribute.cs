// Stand-in for DevExpress.Utils.Serializing.XtraSerializablePropertyAttribute (DevExpress is served by no
// registry): marks option properties that a saved layout keeps.
using System;

namespace DevExpress.Utils.Serializing
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XtraSerializablePropertyAttribute : Attribute
    {
    }
}
