using System;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// One value edited by the generic property editor, stored as an object. A value set through
    /// Value goes through ConvertValue first (a derived property converts it to its type and may
    /// reject it); Reset sets a loaded value and makes it the unchanged state.
    /// </summary>
    public class Property : ChangeableViewModel
    {
        private object _value;
        private string _caption;
        private bool _isInitialized;
        private bool _isApplicable = true;
        private bool _isEditable = true;
        private bool _isVisible = true;

        public Property(object @default)
        {
            Default = @default;
            _value = @default;
        }

        /// <summary>
        /// The key of the property within its list.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Name { get; set; }

        public string Caption
        {
            get => _caption;
            set => SetField(ref _caption, value);
        }

        [NotifyPropertyChanged(false)]
        public string Description { get; set; }

        /// <summary>
        /// The value a null value stands for.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public object Default { get; }

        /// <summary>
        /// The type of the values; the default's type unless a derived property says otherwise.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public virtual Type ValueType => Default?.GetType() ?? typeof(object);

        /// <summary>
        /// The value; setting one that ConvertValue rejects throws ArgumentOutOfRangeException and
        /// keeps the old value.
        /// </summary>
        [TrackChanges]
        public object Value
        {
            get => _value;
            set
            {
                var converted = value;
                if (!ConvertValue(ref converted))
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }

                SetField2(ref _value, converted);
            }
        }

        public bool IsInitialized
        {
            get => _isInitialized;
            set => SetField2(ref _isInitialized, value);
        }

        public bool IsApplicable
        {
            get => _isApplicable;
            set => SetField2(ref _isApplicable, value);
        }

        public bool IsEditable
        {
            get => _isEditable;
            set => SetField2(ref _isEditable, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetField2(ref _isVisible, value);
        }

        /// <summary>
        /// Whether there is something to choose from (a lookup list, a range).
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasOptions => GetHasOptions();

        /// <summary>
        /// Sets a loaded value and makes it the unchanged state. A value the property would reject
        /// (e.g. outside a range not loaded yet) is kept as it is, so a loaded value is never lost.
        /// </summary>
        public void Reset(object value)
        {
            var converted = value;
            bool accepted;
            try
            {
                accepted = ConvertValue(ref converted);
            }
            catch (ArgumentException)
            {
                accepted = false;
            }
            catch (InvalidCastException)
            {
                accepted = false;
            }

            SetField(ref _value, accepted ? converted : value, nameof(Value));
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Drops the options (lookup entries, range bounds).
        /// </summary>
        public void ResetOptions()
        {
            OnResetOptions();
            UpdateState();
        }

        /// <summary>
        /// Converts a value to the property's type; false (or an exception) rejects it.
        /// </summary>
        protected virtual bool ConvertValue(ref object value)
        {
            return true;
        }

        protected virtual bool GetHasOptions()
        {
            return false;
        }

        protected virtual void OnResetOptions()
        {
            OnPropertyChanged(nameof(HasOptions));
        }
    }
}
