using System.Linq;
using Csc.Infrastructure.Validation;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The view model's rules as the editors' error provider asks for them.
    /// </summary>
    public partial class ValidatableViewModel : IDXDataErrorInfo
    {
        /// <summary>
        /// Runs the property's rules now and puts the most serious broken one into info.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var error = GetPropertyErrors(propertyName).FirstOrDefault();
            if (error != null)
            {
                info.ErrorText = error.Message;
                info.ErrorType = error.IsError ? ErrorType.Critical : ErrorType.Warning;
            }
        }

        /// <summary>
        /// The broken rules of the last validation that belong to no property.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
            var errors = LastValidationResult?.ValidationErrors.Where(x => string.IsNullOrEmpty(x.PropertyName)).ToList();
            if (errors != null && errors.Count > 0)
            {
                info.ErrorText = string.Join(System.Environment.NewLine, errors.Select(x => x.Message));
                info.ErrorType = errors.Any(x => x.IsError) ? ErrorType.Critical : ErrorType.Warning;
            }
        }
    }
}
