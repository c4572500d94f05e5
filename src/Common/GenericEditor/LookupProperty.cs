using System;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    using Helpers = Csc.Infrastructure.Bindings.Helpers;

    /// <summary>
    /// Provides a strongly typed implementation of <see cref="LookupProperty"/>.
    /// </summary>
    /// <typeparam name="T">The property type.</typeparam>
    public class LookupProperty<T>:LookupProperty
    {
        System.Type _valueType;

        /// <summary>
        /// A property whose default is the type's default value.
        /// </summary>
        public LookupProperty()
            : this(default(T))
        {
        }

        public LookupProperty(object @default)
            : base(@default)
        {
            LookupSource = new BindingList<T>();
            // Each raw item is wrapped as an entry whose key is the item and whose text is its
            // formatted form. The formatter is read as each entry is built, so changing it later
            // leaves existing entries as they are.
            Helpers.CreateSynchronizationManager<T, ILookupEntry>(LookupSource, Lookup, x => new LookupEntry<T>(x, x.FormatWith(Formatter ?? UiGlobals.FormaterCollection.Default)), null).Start();
        }

        /// <summary>
        /// Gets the original list raw items.
        /// </summary>
        public BindingList<T> LookupSource { get; }

        public override System.Type ValueType
        {
            get { return typeof (T); }
        }

        protected override bool ConvertValue(ref object value)
        {
            try
            {
                // Null and DBNull are treated as "no value" and replaced by Default, which is
                // never converted to T here.
                if (value == null || value == DBNull.Value)
                {
                    value = Default;
                    return true;
                }
                var conv = value as IConvertible;
                if (conv == null)
                    return false;
                // Conversion ignores culture settings. A value that is not IConvertible, or that
                // fails to convert, is rejected instead of throwing.
                value = conv.ToType(typeof(T), null);
            }
            catch
            {
                return false;
            }
            return true;

        }

        protected override bool GetHasOptions()
        {
            return Lookup.Count > 0;
        }

        protected override void OnResetOptions()
        {
            base.OnResetOptions();
            // The base reset runs first, and then the raw items are cleared, which relies on the
            // synchronization to empty Lookup.
            LookupSource.Clear();
        }
    }

    /// <summary>
    /// Provides a non-strongly typed property (valuues are stored as objects).
    /// </summary>
    public class LookupProperty : Property
    {
        public LookupProperty(object @default)
            : base(@default)
        {
            Lookup = new BindingList<ILookupEntry>();
            // Values are compared to entry keys with Equals, so a key of another type never
            // matches. A null value always passes. A miss gives a warning, not an error.
            AddValidationRule(() => Value, ()=>this, x => x.Value == null || x.Lookup.Any(e => Equals(e.Key, x.Value)), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Warning);
        }
        /// <summary>
        /// Gets or sets the formatter to be used.
        /// </summary>
        public IFormatter Formatter { get; set; }

        /// <summary>
        /// Gets or sets the lookup <see cref="BindingList{ILookupEntry}"/>.
        /// </summary>
        public BindingList<ILookupEntry> Lookup { get; set; }
    }
}
