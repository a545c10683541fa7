using System;
using System.Linq;

namespace BranoMex.Common.Attributes
{
    /// <summary>
    /// A rule the settings grid checks an edited value against; ErrorMessage is shown when
    /// IsValid refuses the value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class RuleBaseAttribute : Attribute
    {
        public abstract string ErrorMessage { get; }

        public abstract bool IsValid(object value);
    }

    /// <summary>
    /// Marks a property whose value may hold digits only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DigitsOnlyRuleAttribute : RuleBaseAttribute
    {
        public override string ErrorMessage => "Only digits are allowed.";

        /// <summary>An empty value is allowed.</summary>
        public override bool IsValid(object value)
        {
            return value == null || Convert.ToString(value).All(char.IsDigit);
        }
    }

    /// <summary>
    /// Marks a property whose value must be a valid URL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValidUrlRuleAttribute : RuleBaseAttribute
    {
        public override string ErrorMessage => "The URL is not valid.";

        /// <summary>An empty value is allowed; otherwise an absolute http or https URL.</summary>
        public override bool IsValid(object value)
        {
            var text = Convert.ToString(value);
            return string.IsNullOrEmpty(text)
                || (Uri.TryCreate(text, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps));
        }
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
