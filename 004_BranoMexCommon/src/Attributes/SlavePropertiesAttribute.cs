using System;

namespace BranoMex.Common.Attributes
{
    /// <summary>
    /// Names the properties a boolean master property switches on and off in the settings grid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SlavePropertiesAttribute : Attribute
    {
        public SlavePropertiesAttribute(params string[] slaveProperties)
        {
            SlaveProperties = slaveProperties ?? new string[0];
        }

        public string[] SlaveProperties { get; }
    }
}
