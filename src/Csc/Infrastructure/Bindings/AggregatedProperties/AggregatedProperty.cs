using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Csc.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// The common value of one property over several objects. Read sets Value to the value all
    /// objects share (IsValue) or to the default value when they differ; IsChanged once Value is
    /// set to something else; Save writes Value (as BeforeSave handlers leave it) to an object.
    /// </summary>
    public abstract class AggregatedProperty<T> : IAggregatedProperty
    {
        private readonly IPropertyWrapper _wrapper;
        private readonly T _defaultValue;
        private T _value;
        private T _original;
        private bool _isValue;

        protected AggregatedProperty(IPropertyWrapper wrapper, T defaultValue)
        {
            _wrapper = wrapper ?? throw new ArgumentNullException(nameof(wrapper));
            _defaultValue = defaultValue;
            _value = defaultValue;
            _original = defaultValue;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<PropertyBeforeSaveEventArgs> BeforeSave;

        public event EventHandler<PropertyGetIsChangedEventArgs> GetIsChangedCallback;

        public string DisplayName { get; set; }

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                _value = value;
                OnValueChanged();
            }
        }

        public bool IsValue => _isValue;

        public bool IsChanged
        {
            get
            {
                var args = new PropertyGetIsChangedEventArgs(!EqualityComparer<T>.Default.Equals(_value, _original));
                GetIsChangedCallback?.Invoke(this, args);
                return args.IsChanged;
            }
        }

        protected T DefaultValue => _defaultValue;

        protected IPropertyWrapper Wrapper => _wrapper;

        public virtual void Read(IEnumerable items)
        {
            var values = (items ?? Enumerable.Empty<object>()).Cast<object>().Select(ReadValue).ToList();
            var common = values.Count > 0 && values.All(x => EqualityComparer<T>.Default.Equals(x, values[0]));
            _isValue = common;
            _value = common ? values[0] : _defaultValue;
            _original = _value;
            OnValueChanged();
            OnPropertyChanged(nameof(IsValue));
        }

        public void Save(object item)
        {
            var args = new PropertyBeforeSaveEventArgs(item, _value);
            BeforeSave?.Invoke(this, args);
            _wrapper.SetValue(item, args.Value);
        }

        private T ReadValue(object item)
        {
            return ValueConverter.TryConvert(_wrapper.GetValue(item), typeof(T), out var value) && value is T typed ? typed : default(T);
        }

        protected virtual void OnValueChanged()
        {
            OnPropertyChanged(nameof(Value));
            OnPropertyChanged(nameof(IsChanged));
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// An aggregated value edited as it is.
    /// </summary>
    public class SimpleAggregatedProperty<T> : AggregatedProperty<T>
    {
        public SimpleAggregatedProperty(IPropertyWrapper wrapper, T defaultValue = default(T))
            : base(wrapper, defaultValue)
        {
        }
    }

    /// <summary>
    /// A value that is not read back from the objects (a password): after Read it holds the
    /// default value, and only a value typed in is saved.
    /// </summary>
    public class DefaultAggregatedProperty<T> : AggregatedProperty<T>
    {
        public DefaultAggregatedProperty(IPropertyWrapper wrapper, T defaultValue = default(T))
            : base(wrapper, defaultValue)
        {
        }

        public override void Read(IEnumerable items)
        {
            base.Read(Enumerable.Empty<object>());
        }
    }

    /// <summary>
    /// An aggregated value shown with a text and an image made from it (for instance an id shown
    /// by its name and icon).
    /// </summary>
    public class ImageTextAggregatedProperty<T> : AggregatedProperty<T>
    {
        private readonly Func<T, string> _text;
        private readonly Func<T, System.Drawing.Image> _image;

        public ImageTextAggregatedProperty(IPropertyWrapper wrapper, Func<T, string> text, Func<T, System.Drawing.Image> image = null,
            T defaultValue = default(T))
            : base(wrapper, defaultValue)
        {
            _text = text;
            _image = image;
        }

        public string Text => IsValue || IsChanged ? _text?.Invoke(Value) : null;

        public System.Drawing.Image Image => IsValue || IsChanged ? _image?.Invoke(Value) : null;

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            OnPropertyChanged(nameof(Text));
            OnPropertyChanged(nameof(Image));
        }
    }

    /// <summary>
    /// An aggregated value edited as entered (for instance a port typed into a text box) and
    /// converted by the converter when saved.
    /// </summary>
    public class ConvertedAggregatedProperty : AggregatedProperty<object>
    {
        private readonly Func<object, object> _converter;

        public ConvertedAggregatedProperty(IPropertyWrapper wrapper, Func<object, object> converter)
            : base(new ObjectWrapper(wrapper, converter ?? (x => x)), null)
        {
            _converter = converter ?? (x => x);
        }

        public object ConvertedValue => _converter(Value);

        private sealed class ObjectWrapper : IPropertyWrapper
        {
            private readonly IPropertyWrapper _inner;
            private readonly Func<object, object> _converter;

            public ObjectWrapper(IPropertyWrapper inner, Func<object, object> converter)
            {
                _inner = inner ?? throw new ArgumentNullException(nameof(inner));
                _converter = converter;
            }

            public string Name => _inner.Name;

            public Type ValueType => _inner.ValueType;

            public object Get(object item) => _inner.GetValue(item);

            public void Set(object item, object value) => _inner.SetValue(item, _converter(value));

            public object GetValue(object item) => _inner.GetValue(item);

            public void SetValue(object item, object value) => Set(item, value);
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            OnPropertyChanged(nameof(ConvertedValue));
        }
    }
}
