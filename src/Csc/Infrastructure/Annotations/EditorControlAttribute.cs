using System;
using DevExpress.Utils;

namespace Csc.Infrastructure.Annotations
{
    /// <summary>
    /// Names the editor (a repository item type) the property grid uses for the property, with how
    /// the editor behaves: whether it shows its buttons, whether an edit is posted at once, and the
    /// editor's null-input and focus settings (Default leaves the editor's own). On a class it names
    /// the editor of every property of that type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class EditorControlAttribute : Attribute
    {
        public EditorControlAttribute(Type editorType, bool showButtons = true, bool immediatePost = false,
            DefaultBoolean allowNullInput = DefaultBoolean.Default, DefaultBoolean allowFocused = DefaultBoolean.Default)
        {
            EditorType = editorType;
            ShowButtons = showButtons;
            ImmediatePost = immediatePost;
            AllowNullInput = allowNullInput;
            AllowFocused = allowFocused;
        }

        public Type EditorType { get; }

        public bool ShowButtons { get; }

        public bool ImmediatePost { get; }

        public DefaultBoolean AllowNullInput { get; }

        public DefaultBoolean AllowFocused { get; }
    }
}
