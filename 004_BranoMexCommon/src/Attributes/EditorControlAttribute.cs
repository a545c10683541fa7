using System;

namespace BranoMex.Common.Attributes
{
    /// <summary>
    /// Names the editor the settings grid shows for the property instead of the one its type gives.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EditorControlAttribute : Attribute
    {
        public EditorControlAttribute(EditorType editorType)
        {
            EditorType = editorType;
        }

        public EditorType EditorType { get; }
    }
}
