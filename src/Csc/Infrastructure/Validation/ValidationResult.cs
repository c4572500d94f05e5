using System.Collections.Generic;
using System.Linq;

namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// The broken rules found by one validation; it is valid when none of them is an error.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(IEnumerable<ValidationError> errors)
        {
            ValidationErrors = new List<ValidationError>(errors ?? Enumerable.Empty<ValidationError>());
        }

        public IList<ValidationError> ValidationErrors { get; }

        public bool IsValid => !ValidationErrors.Any(x => x.IsError);

        public bool HasWarnings => ValidationErrors.Any(x => !x.IsError);

        /// <summary>
        /// The first broken rule of the property, errors before warnings; null when it has none.
        /// </summary>
        public ValidationError GetError(string propertyName)
        {
            return ValidationErrors
                .Where(x => x.PropertyName == propertyName)
                .OrderByDescending(x => x.Severity)
                .FirstOrDefault();
        }

        public string GetErrorText(ValidationSeverity minimumSeverity = ValidationSeverity.Error)
        {
            return string.Join(System.Environment.NewLine,
                ValidationErrors.Where(x => x.Severity >= minimumSeverity).Select(x => x.Message).Distinct());
        }
    }
}
