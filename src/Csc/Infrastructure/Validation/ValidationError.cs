namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// One broken rule: the object and property it belongs to, its message and its severity.
    /// </summary>
    public class ValidationError
    {
        public ValidationError(object source, string propertyName, string message, ValidationSeverity severity = ValidationSeverity.Error)
        {
            Source = source;
            PropertyName = propertyName;
            Message = message;
            Severity = severity;
        }

        public object Source { get; }

        public string PropertyName { get; }

        public string Message { get; }

        public ValidationSeverity Severity { get; }

        public bool IsError => Severity >= ValidationSeverity.Error;

        public override string ToString()
        {
            return Message;
        }
    }
}
