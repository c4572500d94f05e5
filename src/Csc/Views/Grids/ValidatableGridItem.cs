using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Csc.Views.Grids
{
    /// <summary>
    /// A grid row that reports its errors to the grid (per property and for the whole row) and
    /// notifies changes of its properties, including properties stored elsewhere (read and written
    /// through a getter and a setter). The rules of the row come from the validator it is given
    /// (none when null); rows may also override the error methods.
    /// </summary>
    public class ValidatableGridItem : CommandViewModel, IDXDataErrorInfo, IValidatableGridItem
    {
        private readonly IValidator _validator;

        public ValidatableGridItem()
        {
        }

        public ValidatableGridItem(IValidator validator)
        {
            _validator = validator;
        }

        /// <summary>Raised while the row updates its state, before the properties are notified.</summary>
        public new event EventHandler Updating;

        /// <summary>
        /// The broken rules found by the last <see cref="Validate"/>; null before the first one.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ValidationResult ValidationResult { get; private set; }

        /// <summary>
        /// The most serious broken rule of <paramref name="propertyName"/>, checked now.
        /// </summary>
        public virtual void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var error = _validator?.Validate(this, propertyName).GetError(propertyName);
            if (error != null)
            {
                info.ErrorText = error.Message;
                info.ErrorType = error.IsError ? ErrorType.Critical : ErrorType.Warning;
            }
        }

        /// <summary>
        /// The broken rules of the whole row (those of no property), checked now.
        /// </summary>
        public virtual void GetError(ErrorInfo info)
        {
            var errors = _validator?.Validate(this).ValidationErrors.Where(x => string.IsNullOrEmpty(x.PropertyName)).ToList();
            if (errors != null && errors.Count > 0)
            {
                info.ErrorText = string.Join(Environment.NewLine, errors.Select(x => x.Message));
                info.ErrorType = errors.Any(x => x.IsError) ? ErrorType.Critical : ErrorType.Warning;
            }
        }

        /// <summary>
        /// Runs all the rules of the row into <see cref="ValidationResult"/> and tells whether the
        /// row has no error (warnings and information do not count), also asking
        /// <see cref="GetError"/> of rows that override it.
        /// </summary>
        public bool Validate()
        {
            ValidationResult = _validator?.Validate(this) ?? new ValidationResult(null);
            var info = new ErrorInfo();
            GetError(info);
            return ValidationResult.IsValid
                   && (string.IsNullOrEmpty(info.ErrorText)
                       || (info.ErrorType != ErrorType.Default && info.ErrorType != ErrorType.Critical));
        }

        /// <summary>
        /// Writes <paramref name="value"/> through <paramref name="setter"/> when it differs from what
        /// <paramref name="getter"/> reads, and then notifies <paramref name="propertyName"/>.
        /// </summary>
        protected bool SetProperty<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(getter(), value))
                return false;
            setter(value);
            OnPropertyChanged(propertyName);
            return true;
        }

        protected override void OnUpdatingState()
        {
            base.OnUpdatingState();
            Updating?.Invoke(this, EventArgs.Empty);
        }
    }
}
