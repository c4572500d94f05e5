using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Validation.Generic
{
    /// <summary>
    /// The rules of one kind of item, shared by all its items (grid rows, table rows); Validate
    /// runs them on one item.
    /// </summary>
    public class Validator<T> : IValidator
    {
        public List<ValidationRule<T>> Rules { get; } = new List<ValidationRule<T>>();

        /// <summary>
        /// Adds a rule reported on the property the expression names.
        /// </summary>
        public ValidationRule<T> AddRule<TProperty>(Expression<Func<T, TProperty>> property, Func<T, bool> rule, Func<T, string> message,
            ValidationSeverity severity = ValidationSeverity.Error)
        {
            return AddRule(ReflectionHelpers.GetPropertyPath(property), rule, message, severity);
        }

        public ValidationRule<T> AddRule(string propertyName, Func<T, bool> rule, Func<T, string> message,
            ValidationSeverity severity = ValidationSeverity.Error)
        {
            var validationRule = new ValidationRule<T>
            {
                PropertyName = propertyName,
                ValidationFunction = rule ?? throw new ArgumentNullException(nameof(rule)),
                MessageFunction = message,
                Severity = severity
            };
            Rules.Add(validationRule);
            return validationRule;
        }

        /// <summary>
        /// Adds a rule on the item as a whole.
        /// </summary>
        public ValidationRule<T> AddRule(Func<T, bool> rule, Func<T, string> message, ValidationSeverity severity = ValidationSeverity.Error)
        {
            return AddRule(string.Empty, rule, message, severity);
        }

        /// <summary>
        /// Runs the rules (only those of propertyName when given) on the item.
        /// </summary>
        public ValidationResult Validate(T item, string propertyName = null)
        {
            var rules = propertyName == null ? Rules : Rules.Where(x => x.PropertyName == propertyName);
            return new ValidationResult(rules.ToArray().Select(x => x.Evaluate(item)).Where(x => x != null));
        }

        ValidationResult IValidator.Validate(object item, string propertyName)
        {
            return Validate((T)item, propertyName);
        }
    }
}
