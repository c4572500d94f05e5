using Garvanex.Shell.Helpers;
using CentralServer;
using System;

namespace Garvanex.Shell.Views.TableViews.Monitoring.GsmModems
{
    /// <summary>
    /// Describes gsm modems device
    /// </summary>
    public class GsmModemsResourceTableItem : MonitoringResourceTableItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GsmModemsResourceTableItem" /> class.
        /// </summary>
        /// <param name="gsmModem">The gsm modem.</param>
        /// <param name="serverId">The server identifier.</param>
        /// <param name="status">The generic status.</param>
        public GsmModemsResourceTableItem(GsmModem gsmModem, int serverId,
            GenericStatus status) : base(gsmModem)
        {
            ServerId = serverId;

            // Without a status the item stays Critical, or Disabled when the modem is disabled;
            // error, error text and status time stay null.
            Status = TableItemStatus.Critical;
            if (!gsmModem.IsEnabled)
                Status = TableItemStatus.Disabled;

            if (status != null)
            {
                // A non-null status replaces the disabled or critical default entirely, even for a
                // disabled modem.
                GenericStatus = status;

                // An invalid or zero server time becomes null before conversion, so the column
                // shows an empty cell instead of a bogus date.
                StatusTime = ConversionHelpers.FromServerToUiTime(
                    ConversionHelpers.ConvertToNullIfInvalidOrZero(status.Time));

                var (itemStatus, statusProblems) = ReadGenericStatus(status);

                Status = itemStatus;
                // Problems may be null, which leaves both error fields null.
                ErrorText = statusProblems?.ErrorText;
                Error = (int?) statusProblems?.Error;
            }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error text.
        /// </value>
        public string ErrorText { get; }

        /// <summary>
        /// Gets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int? ServerId { get; }

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        public int? Error { get; }

        /// <summary>
        /// Gets the status time.
        /// </summary>
        /// <value>
        /// The status time.
        /// </value>
        public DateTime? StatusTime { get; }

        /// <summary>
        /// Gets the generic status.
        /// </summary>
        public GenericStatus GenericStatus { get; }
    }
}
