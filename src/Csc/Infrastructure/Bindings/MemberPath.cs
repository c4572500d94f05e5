/*
 * Turns a lambda such as x => x.A.B into an array of members ordered from the root outwards, and
 * reads or writes along that chain by reflection. From strips conversions and collects the
 * members. When the chain does not start at the lambda parameter, From evaluates its start once
 * and keeps it as the root for every later call. GetParent walks all members but the last;
 * GetValue and SetValue then act on the last member, and SetValue first converts the new value
 * through ValueConverter. ValueConverter maps a value onto a target type, including nullable and
 * enum types, and reports the common conversion errors as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A chain of properties or fields read from a root object (x => x.A.B), which the bindings
    /// read and write by reflection.
    /// </summary>
    public sealed class MemberPath
    {
        /// <summary>
        /// Ordered from the root: for x =&gt; x.A.B it holds A, then B. It is empty for x =&gt; x.
        /// </summary>
        private readonly MemberInfo[] _members;

        private MemberPath(MemberInfo[] members)
        {
            _members = members;
        }

        public string FirstName => _members.Length > 0 ? _members[0].Name : string.Empty;

        public string LastName => _members.Length > 0 ? _members[_members.Length - 1].Name : string.Empty;

        /// <summary>
        /// The declared type of the last member, which is the type SetValue converts to; object for
        /// an empty path.
        /// </summary>
        public Type Type => _members.Length > 0 ? MemberType(_members[_members.Length - 1]) : typeof(object);

        public static MemberPath From(LambdaExpression expression)
        {
            var members = new List<MemberInfo>();
            var body = expression.Body;
            // A lambda typed to return object wraps a value-typed member in Convert, as in x =>
            // (object)x.Count, so the conversion is removed before the members are read.
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }

            while (body is MemberExpression member)
            {
                // The walk goes from the outermost member inwards, so inserting at index 0 leaves
                // the root-side member first.
                members.Insert(0, member.Member);
                body = member.Expression;
                while (body is UnaryExpression inner && (inner.NodeType == ExpressionType.Convert || inner.NodeType == ExpressionType.ConvertChecked))
                {
                    body = inner.Operand;
                }
            }

            // The start is evaluated only once, here, so a later change to what the lambda
            // captured does not move the path to a different object.
            if (!(body is ParameterExpression) && members.Count > 0)
            {
                // x => this.Something: the chain starts outside the parameter, so it is read from
                // the captured object instead.
                var root = Expression.Lambda(body).Compile().DynamicInvoke();
                return new MemberPath(members.ToArray()) { Captured = root, HasCaptured = true };
            }

            return new MemberPath(members.ToArray());
        }

        private object Captured { get; set; }

        private bool HasCaptured { get; set; }

        public object GetParent(object root)
        {
            var current = HasCaptured ? Captured : root;
            // Stops at the first null and returns null, so a broken chain reads as null instead of
            // throwing. For a one-member path the root itself is the parent.
            for (var i = 0; i < _members.Length - 1 && current != null; i++)
            {
                current = Read(_members[i], current);
            }

            return current;
        }

        public object GetValue(object root)
        {
            if (_members.Length == 0)
            {
                return root;
            }

            var parent = GetParent(root);
            return parent == null ? null : Read(_members[_members.Length - 1], parent);
        }

        public bool CanWrite
        {
            get
            {
                var last = _members.LastOrDefault();
                if (last is PropertyInfo property)
                {
                    // A private setter counts as writable, because GetSetMethod(true) also returns
                    // non-public setters. An empty path is never writable.
                    return property.GetSetMethod(true) != null;
                }

                return last is FieldInfo fieldInfo && !fieldInfo.IsInitOnly;
            }
        }

        public bool SetValue(object root, object value)
        {
            var parent = GetParent(root);
            // Returns false, without throwing, when the chain is broken, the member is read-only
            // or the value cannot be converted. Exceptions thrown by the setter itself are not
            // caught.
            if (parent == null || !CanWrite)
            {
                return false;
            }

            if (!ValueConverter.TryConvert(value, Type, out var converted))
            {
                return false;
            }

            var last = _members[_members.Length - 1];
            if (last is PropertyInfo property)
            {
                property.SetValue(parent, converted);
            }
            else
            {
                ((FieldInfo)last).SetValue(parent, converted);
            }

            return true;
        }

        /// <summary>
        /// The object whose "{Name}Changed" event announces the last member's changes.
        /// </summary>
        public object GetOwner(object root)
        {
            // The same object as GetParent returns. When the start was captured, the root argument
            // is ignored.
            return GetParent(root);
        }

        private static object Read(MemberInfo member, object target)
        {
            return member is PropertyInfo property ? property.GetValue(target) : ((FieldInfo)member).GetValue(target);
        }

        private static Type MemberType(MemberInfo member)
        {
            return member is PropertyInfo property ? property.PropertyType : ((FieldInfo)member).FieldType;
        }
    }

    /// <summary>
    /// Converts bound values between the types of the two ends.
    /// </summary>
    public static class ValueConverter
    {
        public static bool TryConvert(object value, Type type, out object result)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null || value is DBNull)
            {
                // Null and DBNull always succeed. A non-nullable value type gets its default (0
                // for int), and every other type gets null.
                result = type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
                return true;
            }

            // A value already of the target type passes unchanged; a boxed int is also accepted
            // for int?.
            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }

            var target = underlying ?? type;
            try
            {
                // Strings are parsed as enum names, ignoring case; other values go through
                // Enum.ToObject. An unknown name raises ArgumentException, which the catch turns
                // into false.
                if (target.IsEnum)
                {
                    result = value is string text ? Enum.Parse(target, text, true) : Enum.ToObject(target, value);
                    return true;
                }

                if (target == typeof(string))
                {
                    result = Convert.ToString(value, CultureInfo.CurrentCulture);
                    return true;
                }

                // An empty string means no value only for nullable targets. "" to int? gives null,
                // while "" to int reaches ChangeType, fails with FormatException and returns
                // false.
                if (value is string s && s.Length == 0 && underlying != null)
                {
                    result = null;
                    return true;
                }

                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                {
                    // Uses the current culture, so the text 1,5 reads as one and a half where the
                    // comma is the decimal separator. Converting 300 to byte fails with
                    // OverflowException and returns false.
                    result = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                    return true;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
            }

            // Targets not handled above, and the four caught exception types, end here. Any other
            // exception type propagates.
            result = null;
            return false;
        }
    }
}
