using System;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Controls.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Shows the error to the user: its message, and with <paramref name="withInnerMessages"/>
        /// the messages of the exceptions inside it as well.
        /// </summary>
        public static void ShowError(this Exception exception, bool withInnerMessages)
        {
            if (exception == null)
            {
                return;
            }

            if (withInnerMessages)
            {
                DialogUtils.ShowExceptionDialog(exception);
            }
            else
            {
                DialogUtils.ShowError(exception.Message);
            }
        }
    }
}
