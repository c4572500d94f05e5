using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Compares objects by value: simple values with Equals, sequences item by item, other objects
    /// property by property (all public readable properties, or those chosen with Clear&lt;T&gt; and
    /// GetComparer&lt;T&gt;().AddProperty). Used where a reference comparison would see every
    /// reloaded object as changed.
    /// </summary>
    public class EqualityComparer : IEqualityComparer
    {
        private const int MaxDepth = 16;

        private readonly Dictionary<Type, List<PropertyInfo>> _properties = new Dictionary<Type, List<PropertyInfo>>();
        private readonly Dictionary<Type, object> _typeComparers = new Dictionary<Type, object>();
        private readonly HashSet<Type> _chosen = new HashSet<Type>();
        private readonly Func<object, object> _key;

        public EqualityComparer()
        {
        }

        /// <summary>
        /// Compares objects by the value <paramref name="key"/> selects from them (compared as
        /// above).
        /// </summary>
        public EqualityComparer(Func<dynamic, object> key)
        {
            _key = x => key(x);
        }

        public static EqualityComparer Default { get; } = new EqualityComparer();

        /// <summary>
        /// Makes T compared by no property until properties are added to its comparer.
        /// </summary>
        public void Clear<T>()
        {
            _properties[typeof(T)] = new List<PropertyInfo>();
            _chosen.Add(typeof(T));
        }

        /// <summary>
        /// Makes T compared by all its public properties again.
        /// </summary>
        public void Reset<T>()
        {
            _properties.Remove(typeof(T));
            _chosen.Remove(typeof(T));
        }

        /// <summary>
        /// Compares T by the property <paramref name="property"/> names; the first property chosen
        /// for T ends the comparison by all its properties.
        /// </summary>
        public EqualityComparer AddProperty<T, TProperty>(System.Linq.Expressions.Expression<Func<T, TProperty>> property)
        {
            AddProperty(typeof(T), ReflectionHelpers.GetPropertyName(property));
            return this;
        }

        public EqualityComparer AddProperty<T>(System.Linq.Expressions.Expression<Func<T, object>> property)
        {
            return AddProperty<T, object>(property);
        }

        /// <summary>
        /// The comparer of T (also the place to choose T's compared properties).
        /// </summary>
        public TypeComparer<T> GetComparer<T>()
        {
            if (!_typeComparers.TryGetValue(typeof(T), out var comparer))
            {
                comparer = new TypeComparer<T>(this);
                _typeComparers[typeof(T)] = comparer;
            }

            return (TypeComparer<T>)comparer;
        }

        public bool Compare(object x, object y)
        {
            return Equals(x, y);
        }

        public new bool Equals(object x, object y)
        {
            if (_key != null && x != null && y != null)
            {
                return AreEqual(_key(x), _key(y), 0);
            }

            return AreEqual(x, y, 0);
        }

        public int GetHashCode(object obj)
        {
            return Hash(_key != null && obj != null ? _key(obj) : obj, 0);
        }

        internal void AddProperty(Type type, string name)
        {
            var property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public)
                           ?? throw new ArgumentException("No public property " + name + " on " + type.Name, nameof(name));
            if (_chosen.Add(type))
            {
                _properties[type] = new List<PropertyInfo>();
            }

            var list = GetProperties(type);
            if (!list.Contains(property))
            {
                list.Add(property);
            }
        }

        private List<PropertyInfo> GetProperties(Type type)
        {
            if (!_properties.TryGetValue(type, out var list))
            {
                list = type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                    .ToList();
                _properties[type] = list;
            }

            return list;
        }

        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                   || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(DateTimeOffset);
        }

        private bool AreEqual(object x, object y, int depth)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null || x.GetType() != y.GetType())
            {
                return false;
            }

            var type = x.GetType();
            if (IsSimple(type) || depth > MaxDepth)
            {
                return x.Equals(y);
            }

            if (x is IEnumerable xs && y is IEnumerable ys)
            {
                var a = xs.Cast<object>().ToList();
                var b = ys.Cast<object>().ToList();
                return a.Count == b.Count && a.Zip(b, (l, r) => AreEqual(l, r, depth + 1)).All(e => e);
            }

            var properties = GetProperties(type);
            if (properties.Count == 0 && !_properties.ContainsKey(type))
            {
                return x.Equals(y);
            }

            return properties.All(p => AreEqual(p.GetValue(x), p.GetValue(y), depth + 1));
        }

        private int Hash(object obj, int depth)
        {
            if (obj == null)
            {
                return 0;
            }

            var type = obj.GetType();
            if (IsSimple(type) || depth > 2)
            {
                return IsSimple(type) ? obj.GetHashCode() : type.GetHashCode();
            }

            unchecked
            {
                var hash = 17;
                if (obj is IEnumerable items)
                {
                    foreach (var item in items)
                    {
                        hash = hash * 31 + Hash(item, depth + 1);
                    }

                    return hash;
                }

                foreach (var property in GetProperties(type))
                {
                    hash = hash * 31 + Hash(property.GetValue(obj), depth + 1);
                }

                return hash;
            }
        }

        /// <summary>
        /// The comparer of one type, for Linq (SequenceEqual, Distinct) and for choosing the
        /// compared properties.
        /// </summary>
        public sealed class TypeComparer<T> : IEqualityComparer<T>
        {
            private readonly EqualityComparer _owner;

            internal TypeComparer(EqualityComparer owner)
            {
                _owner = owner;
            }

            public TypeComparer<T> AddProperty(string name)
            {
                _owner.AddProperty(typeof(T), name);
                return this;
            }

            public TypeComparer<T> AddProperty<TProperty>(System.Linq.Expressions.Expression<Func<T, TProperty>> property)
            {
                return AddProperty(ReflectionHelpers.GetPropertyName(property));
            }

            /// <summary>
            /// Makes T compared by no property until some are added.
            /// </summary>
            public TypeComparer<T> Clear()
            {
                _owner.Clear<T>();
                return this;
            }

            public bool Compare(T x, T y)
            {
                return _owner.Equals(x, y);
            }

            public bool Equals(T x, T y)
            {
                return _owner.Equals(x, y);
            }

            public int GetHashCode(T obj)
            {
                return _owner.GetHashCode(obj);
            }
        }
    }
}
