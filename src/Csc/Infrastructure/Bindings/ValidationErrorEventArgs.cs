/*
 * Event data carrying one ValidationResult, set once in the constructor and read-only from then
 * on.
 */
using System;
using Csc.Infrastructure.Validation;

namespace Csc.Infrastructure.Bindings
{
    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(ValidationResult result)
        {
            Result = result;
        }

        public ValidationResult Result { get; }
    }
}
