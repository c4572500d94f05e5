/*
 * Gives grid code one way to reach a model's rows, current item and selection, whatever the
 * model's type. If the model implements IBaseGridViewModel, every member calls the interface.
 * Otherwise the constructor looks up the public members by name once through reflection, and each
 * member uses whatever was found. A missing member fails quietly: reads return null or an empty
 * list, and writes and subscriptions do nothing. Selection written by reflection is first
 * converted to an array of the setter's element type, dropping items of other types.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Csc.Views.Grids;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Reads and writes the rows, current item and selection of a grid's model, which is either an
    /// <see cref="IBaseGridViewModel"/> or a model with the same public members (ItemsSource,
    /// Current, CurrentChanged, GetSelectedItems, SetSelectedItems, SelectedItemsChanged), as the table view models are.
    /// </summary>
    internal sealed class GridModelAdapter
    {
        private readonly object _model;
        private readonly IBaseGridViewModel _gridModel;
        private readonly PropertyInfo _itemsSource;
        private readonly PropertyInfo _current;
        private readonly EventInfo _currentChanged;
        private readonly EventInfo _selectedItemsChanged;
        private readonly MethodInfo _getSelectedItems;
        private readonly MethodInfo _setSelectedItems;

        public GridModelAdapter(object model)
        {
            // A null model throws at once, so every later member can rely on _model being set.
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _gridModel = model as IBaseGridViewModel;
            // An interface model needs no reflection, so the reflected fields stay null and are
            // never consulted.
            if (_gridModel != null)
                return;
            var type = model.GetType();
            _itemsSource = GetProperty(type, "ItemsSource");
            _current = GetProperty(type, "Current");
            _currentChanged = type.GetEvent("CurrentChanged", BindingFlags.Public | BindingFlags.Instance);
            _selectedItemsChanged = type.GetEvent("SelectedItemsChanged", BindingFlags.Public | BindingFlags.Instance);
            // Only the parameterless overload of GetSelectedItems is taken.
            _getSelectedItems = type.GetMethod("GetSelectedItems", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            // Takes the first public one-parameter SetSelectedItems found; among several such
            // overloads, reflection order decides which one that is.
            _setSelectedItems = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == "SetSelectedItems" && x.GetParameters().Length == 1);
        }

        /// <summary>
        /// The most derived public property of the name: one declared with `new` hides the base's.
        /// </summary>
        private static PropertyInfo GetProperty(Type type, string name)
        {
            // Searching one level at a time with DeclaredOnly avoids the AmbiguousMatchException
            // that a single GetProperty call can throw when a derived type redeclares the
            // property. Returns null when no type in the chain declares it.
            for (; type != null; type = type.BaseType)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property;
            }

            return null;
        }

        public object Model
        {
            get { return _model; }
        }

        /// <summary>The rows, as a list.</summary>
        public IList Items
        {
            get
            {
                var source = _gridModel != null ? _gridModel.ItemsSource : _itemsSource?.GetValue(_model);
                // An IList is returned as is, and an IListSource such as a DataTable gives its
                // list through GetList. Any other source, or none, yields null.
                return source as IList ?? (source as IListSource)?.GetList();
            }
        }

        /// <summary>Whether the model gives the rows.</summary>
        public bool HasItemsSource
        {
            // True for every interface model, even while its ItemsSource is null.
            get { return _gridModel != null || _itemsSource != null; }
        }

        /// <summary>The rows as the grid's data source.</summary>
        public object ItemsSource
        {
            // Returned as the model holds it, without the IList conversion that Items applies.
            get { return _gridModel != null ? _gridModel.ItemsSource : _itemsSource?.GetValue(_model); }
        }

        public object Current
        {
            get { return _gridModel != null ? _gridModel.Current : _current?.GetValue(_model); }
            set
            {
                // Reflected writes are skipped, not thrown, when Current has no setter or the
                // value's type does not fit the property; for example, a string offered to a
                // property of a row type is ignored. Null passes the type check.
                if (_gridModel != null)
                    _gridModel.Current = value;
                else if (_current != null && _current.CanWrite && (value == null || _current.PropertyType.IsInstanceOfType(value)))
                    _current.SetValue(_model, value);
            }
        }

        public void AddCurrentChanged(EventHandler handler)
        {
            // With neither an interface nor a reflected event, the handler is not attached.
            // Detaching needs the same delegate instance that was attached.
            if (_gridModel != null)
                _gridModel.CurrentChanged += handler;
            else
                _currentChanged?.AddEventHandler(_model, handler);
        }

        public void RemoveCurrentChanged(EventHandler handler)
        {
            if (_gridModel != null)
                _gridModel.CurrentChanged -= handler;
            else
                _currentChanged?.RemoveEventHandler(_model, handler);
        }

        public void AddSelectedItemsChanged(EventHandler handler)
        {
            if (_gridModel != null)
                _gridModel.SelectedItemsChanged += handler;
            else
                _selectedItemsChanged?.AddEventHandler(_model, handler);
        }

        public void RemoveSelectedItemsChanged(EventHandler handler)
        {
            if (_gridModel != null)
                _gridModel.SelectedItemsChanged -= handler;
            else
                _selectedItemsChanged?.RemoveEventHandler(_model, handler);
        }

        public IList GetSelectedItems()
        {
            if (_gridModel != null)
                return _gridModel.GetSelectedItems();
            // A missing method, or a result that is not an IList, gives an empty array, never
            // null.
            return _getSelectedItems?.Invoke(_model, null) as IList ?? new object[0];
        }

        public void SetSelectedItems(IEnumerable items)
        {
            if (_gridModel != null)
            {
                _gridModel.SetSelectedItems(items);
                return;
            }
            if (_setSelectedItems == null)
                return;
            // For a generic parameter such as IEnumerable<T>, the element type is T; for a
            // non-generic parameter it is object.
            var parameterType = _setSelectedItems.GetParameters()[0].ParameterType;
            var elementType = parameterType.IsGenericType ? parameterType.GetGenericArguments()[0] : typeof(object);
            // A null items argument counts as empty. Items not of the element type are dropped,
            // nulls included, so from [a, null, b] with a and b of that type the array holds a and
            // b.
            var list = (items ?? new object[0]).Cast<object>().Where(elementType.IsInstanceOfType).ToList();
            // A typed array is built because a T[] can be passed to a parameter such as
            // IEnumerable<T>, while an object[] cannot.
            var array = Array.CreateInstance(elementType, list.Count);
            for (int i = 0; i < list.Count; i++)
                array.SetValue(list[i], i);
            _setSelectedItems.Invoke(_model, new object[] { array });
        }
    }
}
