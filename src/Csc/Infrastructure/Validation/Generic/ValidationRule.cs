using System;

namespace Csc.Infrastructure.Validation.Generic
{
    /// <summary>
    /// A rule on items of type T: ValidationFunction tells whether an item is acceptable;
    /// MessageFunction gives the message for one that is not, reported on PropertyName.
    /// </summary>
    public class ValidationRule<T>
    {
        public string PropertyName { get; set; }

        public Func<T, bool> ValidationFunction { get; set; }

        public Func<T, string> MessageFunction { get; set; }

        public ValidationSeverity Severity { get; set; } = ValidationSeverity.Error;

        public ValidationError Evaluate(T item)
        {
            if (ValidationFunction == null || ValidationFunction(item))
            {
                return null;
            }

            return new ValidationError(item, PropertyName ?? string.Empty, MessageFunction?.Invoke(item), Severity);
        }
    }
}
