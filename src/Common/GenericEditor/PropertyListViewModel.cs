using System;
using System.Collections.Generic;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// A properties view model whose properties are also found by name (PropertyMap), with helpers
    /// that load the options of lookup and range properties and reset options or values.
    /// </summary>
    public class PropertyListViewModel : PropertiesViewModel
    {
        private readonly Dictionary<string, Property> _propertyMap = new Dictionary<string, Property>();

        /// <summary>
        /// The properties by Name.
        /// </summary>
        public IReadOnlyDictionary<string, Property> PropertyMap => _propertyMap;

        /// <summary>
        /// Adds the property to the list and to the map; a property of the same name is replaced.
        /// </summary>
        protected void AddProperty(Property property)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }

            if (property.Name != null && _propertyMap.TryGetValue(property.Name, out var old))
            {
                Properties.Remove(old);
            }

            if (property.Name != null)
            {
                _propertyMap[property.Name] = property;
            }

            Properties.Add(property);
        }

        /// <summary>
        /// Makes the given values the choices of the lookup; null leaves it without choices.
        /// </summary>
        protected void LoadPropertyOptions<T>(LookupProperty<T> property, IEnumerable<T> options)
        {
            if (options == null)
            {
                property.ResetOptions();
                return;
            }

            property.LookupSource.Reset(options);
            property.UpdateState();
        }

        /// <summary>
        /// Makes the range the bounds of the property; null leaves it without a range.
        /// </summary>
        protected void LoadPropertyOptions<T>(RangeProperty<T> property, Range<T> range)
            where T : IComparable<T>
        {
            if (range == null)
            {
                property.ResetOptions();
                return;
            }

            property.Min = range.Min;
            property.Max = range.Max;
            property.UpdateState();
        }

        /// <summary>
        /// Drops the options of every property.
        /// </summary>
        protected void ResetOptions()
        {
            foreach (var property in Properties)
            {
                property.ResetOptions();
            }
        }

        /// <summary>
        /// Sets every property back to its default, as the unchanged state.
        /// </summary>
        protected void ResetValues()
        {
            foreach (var property in Properties)
            {
                property.Reset(property.Default);
            }
        }
    }
}
