using System;

namespace BranoMex.Localization
{
    /// <summary>
    /// Defines the <see cref="DefaultValueAttribute" />
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, Inherited = false)]
    public sealed class DefaultValueAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        public string Value { get; set; }
    }
}
