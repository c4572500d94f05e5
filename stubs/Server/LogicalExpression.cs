// Stand-in for the video management server's query filter: a comparison of a property (Terminal) with a value
// (Dyadic), or the conjunction or disjunction of two filters.

using System;

namespace CentralServer
{
    public class LogicalExpression
    {
        public LogicalExpressionType Type { get; set; }

        public string Terminal { get; set; }

        public ComparisonOperator Comparison { get; set; }

        public string Dyadic { get; set; }

        public LogicalExpression Left { get; set; }

        public LogicalExpression Right { get; set; }

        /// <summary>
        /// Whether the object passes the filter; a property the object lacks never equals a value. An enum property
        /// compares by its number or its name.
        /// </summary>
        public bool Matches(object item)
        {
            switch (Type)
            {
                case LogicalExpressionType.And:
                    return Left.Matches(item) && Right.Matches(item);
                case LogicalExpressionType.Or:
                    return Left.Matches(item) || Right.Matches(item);
            }

            // a property that a kind hides with its own (an external database's Type) is read as the entity declares it
            System.Reflection.PropertyInfo property = null;
            for (var type = item.GetType(); type != null; type = type.BaseType)
            {
                property = type.GetProperty(Terminal, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly) ?? property;
            }

            var value = property?.GetValue(item);
            var equal = value != null && (string.Equals(Convert.ToString(value), Dyadic, StringComparison.OrdinalIgnoreCase)
                                          || value is Enum && string.Equals(Convert.ToInt64(value).ToString(), Dyadic, StringComparison.Ordinal));
            return Comparison == ComparisonOperator.Equal ? equal : !equal;
        }
    }
}
