/*
 * Builds one grid row for a mail server from its status. A missing status leaves the row Critical,
 * with no time, error or text.
 */
#region

using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using JetBrains.Annotations;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.MailServers
{
    /// <inheritdoc/>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class MailServersResourceTableItem : MonitoringResourceTableItem
    {
        /// <inheritdoc/>
        [UsedImplicitly(ImplicitUseKindFlags.Access)]
        public MailServersResourceTableItem(MailServer mailServer, int serverId, GenericStatus status) : base(
            mailServer)
        {
            ServerId = serverId;
            // Critical is the default, so a row whose status is null still shows a status, while
            // ErrorText, Error, StatusTime and GenericStatus stay null.
            Status = TableItemStatus.Critical;
            if (status == null) return;
            GenericStatus = status;
            StatusTime = status.Time.ConvertToNullIfInvalidOrZero().FromServerToUiTime();
            // ReadGenericStatus, from the base class, yields the row status and an optional
            // problem. When problem is null, ErrorText and Error are both null.
            var (tableItemStatus, problem) = ReadGenericStatus(status);
            Status = tableItemStatus;
            ErrorText = problem?.ErrorText;
            Error = (int?)problem?.Error;
        }

        /// <inheritdoc/>
        public string ErrorText { get; }

        /// <inheritdoc/>
        public int? ServerId { get; }

        /// <inheritdoc/>
        public int? Error { get;}

        /// <inheritdoc/>
        public DateTime? StatusTime { get; }

        /// <inheritdoc/>
        public GenericStatus GenericStatus { get; }
    }
}
