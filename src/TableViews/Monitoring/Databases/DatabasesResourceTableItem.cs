using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Databases
{
    /// <summary>
    /// Table item for historical databases.
    /// </summary>
    public class DatabasesResourceTableItem : MonitoringResourceTableItem
    {
        /// <summary>
        /// Initializes the <see cref="DatabasesResourceTableItem"/> class.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="serverId">Server id.</param>
        /// <param name="status">Status.</param>
        public DatabasesResourceTableItem(TimeSeriesDatabase database, int serverId, GenericStatus status) : base(database)
        {
            ServerId = serverId;
            // Defaults to Critical; only a non-null status can replace it, so a database without a
            // status always shows as Critical.
            Status = TableItemStatus.Critical;

            if (status != null)
            {
                GenericStatus = status;
                // A zero or invalid server time becomes null before conversion, so StatusTime
                // stays empty instead of showing a bogus date.
                StatusTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.ConvertToNullIfInvalidOrZero(status.Time));
                var(stateStatus, statusProblem) = ReadGenericStatus(status);

                Status = stateStatus;
                // With no problem reported, ErrorText and Error both stay null while Status still
                // reflects the reported state.
                ErrorText = statusProblem?.ErrorText;
                Error = (int?)statusProblem?.Error;
            }
        }
        
        /// <summary>
        /// Gets error details.
        /// </summary>
        public string ErrorText { get; }

        /// <summary>
        /// Gets server's id.
        /// </summary>
        public int ServerId { get; }

        /// <summary>
        /// Generic object error, meaning the communication/whatever object error.
        /// </summary>
        public int? Error { get; }

        /// <summary>
        /// Last status time
        /// </summary>
        public DateTime? StatusTime { get; }

        /// <summary>
        /// Generic status.
        /// </summary>
        public GenericStatus GenericStatus { get; }
    }
}
