using System;
using Csc.Infrastructure.Validation;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// One editable value with its own caption, description, visibility, change tracking and
    /// rules, for view models that show a varying set of fields. A property that is not applicable
    /// (or not visible) is not validated.
    /// </summary>
    public class BaseProperty : ChangeableViewModel
    {
        private object _value;
        private bool _isVisible = true;
        private bool _isApplicable = true;
        private string _caption;
        private string _description;

        public BaseProperty()
        {
        }

        public BaseProperty(object value)
        {
            _value = value;
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public object Value
        {
            get => _value;
            set => SetField2(ref _value, value);
        }

        [NotifyPropertyChanged(false)]
        public bool IsVisible
        {
            get => _isVisible;
            set => SetField2(ref _isVisible, value);
        }

        [NotifyPropertyChanged(false)]
        public bool IsApplicable
        {
            get => _isApplicable;
            set => SetField2(ref _isApplicable, value);
        }

        [NotifyPropertyChanged(false)]
        public string Caption
        {
            get => _caption;
            set => SetField(ref _caption, value);
        }

        [NotifyPropertyChanged(false)]
        public string Description
        {
            get => _description;
            set => SetField(ref _description, value);
        }

        /// <summary>
        /// Sets the value and makes it the unchanged one.
        /// </summary>
        public void Reset(object value)
        {
            _value = value;
            OnPropertyChanged(nameof(Value));
            ResetChanges();
        }

        protected override ValidationResult DoValidation(bool force)
        {
            if (!IsApplicable || !IsVisible)
            {
                return new ValidationResult(Array.Empty<ValidationError>());
            }

            return base.DoValidation(force);
        }
    }

    /// <summary>
    /// A BaseProperty whose value has the type T.
    /// </summary>
    public class BaseProperty<T> : BaseProperty
    {
        public BaseProperty()
            : base(default(T))
        {
        }

        public BaseProperty(T value)
            : base(value)
        {
        }

        [NotifyPropertyChanged(false)]
        public T ValueT
        {
            get => Value is T value ? value : default(T);
            set => Value = value;
        }

        /// <summary>
        /// The value, or defaultValue when it has none.
        /// </summary>
        public T GetValue(T defaultValue)
        {
            return Value is T value ? value : defaultValue;
        }

        public void Reset(T value)
        {
            base.Reset(value);
        }
    }
}
