using System;

namespace BranoMex.Common.Attributes
{
    /// <summary>
    /// Marks a property whose value may hold digits only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DigitsOnlyRuleAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property whose value must be a valid URL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValidUrlRuleAttribute : Attribute
    {
    }

    /// <summary>
    /// A settings group marked with it shows an empty caption in the settings grid instead of its
    /// type name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SkipClassConvertAttribute : Attribute
    {
    }
}
