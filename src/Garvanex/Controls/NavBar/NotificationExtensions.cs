using System.Globalization;
using System.Linq;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Controls.NavBar
{
    public static class NotificationExtensions
    {
        /// <summary>
        /// The notification of the navigation item of a page: the numbers of errors and warnings
        /// its last validation found (null when there are none).
        /// </summary>
        public static Notification ToNavBarItemNotification(this ICommandViewModel viewModel)
        {
            var errors = (viewModel as ValidatableViewModel)?.LastValidationResult?.ValidationErrors;
            var critical = errors?.Count(x => x.IsError) ?? 0;
            var warnings = errors?.Count(x => !x.IsError) ?? 0;
            return new Notification
            {
                CriticalText = critical > 0 ? critical.ToString(CultureInfo.CurrentCulture) : null,
                WarningText = warnings > 0 ? warnings.ToString(CultureInfo.CurrentCulture) : null
            };
        }
    }
}
