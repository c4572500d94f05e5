using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// Reads and writes one property of objects given at the call.
    /// </summary>
    public interface IPropertyWrapper
    {
        string Name { get; }

        Type ValueType { get; }

        object GetValue(object item);

        void SetValue(object item, object value);
    }

    /// <summary>
    /// A property wrapper whose values have the type T.
    /// </summary>
    public interface IPropertyWrapper<T> : IPropertyWrapper
    {
        T Get(object item);

        void Set(object item, T value);
    }

    /// <summary>
    /// Makes property wrappers from expressions such as x => x.Host.
    /// </summary>
    public static class PropertyWrapperFactory
    {
        /// <summary>
        /// With updateState, a view model written through the wrapper runs UpdateState afterwards.
        /// </summary>
        public static IPropertyWrapper<TValue> CreatePropertyWrapper<TItem, TValue>(Expression<Func<TItem, TValue>> property, bool updateState = false)
        {
            return new PropertyWrapper<TItem, TValue>(property, updateState);
        }

        private sealed class PropertyWrapper<TItem, TValue> : IPropertyWrapper<TValue>
        {
            private readonly MemberPath _path;
            private readonly bool _updateState;

            public PropertyWrapper(Expression<Func<TItem, TValue>> property, bool updateState)
            {
                _path = MemberPath.From(property);
                _updateState = updateState;
                Name = ReflectionHelpers.GetPropertyPath(property);
            }

            public string Name { get; }

            public Type ValueType => typeof(TValue);

            public TValue Get(object item)
            {
                var value = _path.GetValue(item);
                return value is TValue typed ? typed : default(TValue);
            }

            public void Set(object item, TValue value)
            {
                _path.SetValue(item, value);
                if (_updateState && item is ICommandViewModel viewModel)
                {
                    viewModel.UpdateState();
                }
            }

            object IPropertyWrapper.GetValue(object item)
            {
                return Get(item);
            }

            void IPropertyWrapper.SetValue(object item, object value)
            {
                if (ValueConverter.TryConvert(value, typeof(TValue), out var converted))
                {
                    Set(item, (TValue)converted);
                }
            }
        }
    }
}
