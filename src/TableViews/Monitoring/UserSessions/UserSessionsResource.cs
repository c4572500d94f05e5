/*
 * Builds the user-session monitoring table. The view model fetches users and session statuses,
 * pairs each session that is not a video-wall connection with its user, and wraps each pair as a
 * table item. The view declares grid columns that read those items' properties. Items keep the
 * status they were built from and read it again on each property access; only PerformanceData is
 * wrapped once, at construction. When the server fetch returns null, GetResourceData returns null,
 * not an empty response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using Csc.Data;
using DevExpress.XtraGrid;
using System.Threading.Tasks;
using System.Threading;

namespace Garvanex.Shell.Views.TableViews.Monitoring.UserSessions
{
    /// <summary>
    /// There is one row per session, not per user. A user with two sessions yields two items that
    /// share the same user object.
    /// </summary>
    public class UserSessionsResourceTableItem : MonitoringResourceTableItem
    {
        private readonly UserSessionStatus _userSessionStatus;

        public UserSessionsResourceTableItem(CentralServer.User user, UserSessionStatus status) : base(user)
        {
            _userSessionStatus = status;
            // Wrapped once here, so the performance columns show the figures from the status
            // passed to the constructor.
            PerformanceData = new PerformanceData(status.PerformanceStatus);
        }

        public string RemoteAddress
        {
            get { return _userSessionStatus.RemoteAddress; }
        }

        public DateTime StartTime
        {
            // The server timestamp is converted to UI time on every read rather than stored.
            get { return ConversionHelpers.FromServerToUiTime(_userSessionStatus.StartTime); }
        }

        public UserConnectionTypes UserConnectionType
        {
            get { return _userSessionStatus.ConnectionType; }
        }

        public Version Version
        {
            // A version that IsEmpty reports as empty comes back as null, so the Version column
            // gets null instead of the empty value.
            get { return _userSessionStatus.ProductVersion.IsEmpty() ? null : _userSessionStatus.ProductVersion; }
        }

        public string ProductVersionInfo
        {
            get { return _userSessionStatus.ProductVersionInfo; }
        }

        public PerformanceData PerformanceData { get; }
    }

    public class UserSessionsTableView : TableView<UserSessionsResourceTableItem, UserSessionsTableViewModel>
    {
        #region Constructor

        public UserSessionsTableView()
        {
            // The base resource columns come first, then the session columns in the order below.
            // Columns set to ExportMode.DisplayText export the formatted text (a percent or byte
            // string) rather than the raw number. The two string columns with CompareWith sort by
            // display text using the given comparers.
            GridViewBinder
                .AddResourceColumns<UserSessionsResourceTableItem>()
                .AddColumn(c => c.NewColumn(Resources.UserSessionsTableView_Monitoring_RemoteAddressColumn_Caption, 200, x => x.RemoteAddress)
                    .CompareWith(UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.UserSessionsTableView_Monitoring_StartTimeColumn_Caption, 200, x => x.StartTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.UserSessionsTableView_Monitoring_ConnectionType_Caption, 100, x => x.UserConnectionType)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.UserSessionsTableView_Monitoring_Version_Caption, 200, x => x.Version)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewColumn(Resources.UserSessionsTableView_Monitoring_ProductVersionInfo_Caption, 200, x => x.ProductVersionInfo)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_CPULoadColumn_Caption, 100, x => x.PerformanceData.CpuLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessUptimeColumn_Caption, 100, x => x.PerformanceData.ProcessUptime)
                    .FormatWith(Globals.Formatters.TimespanFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessCPULoadColumn_Caption, 100, x => x.PerformanceData.ProcessCpuLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_MemoryLoadColumn_Caption, 100, x => x.PerformanceData.MemoryLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_TotalPhysicalMemoryColumn_Caption, 100, x => x.PerformanceData.MemoryPhysTotal)
                    .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_AvailablePhysicalMemoryColumn_Caption, 100, x => x.PerformanceData.MemoryPhysAvailable)
                    .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption, 100, x => x.PerformanceData.ProcessMemoryPrivateWorkingSet)
                    .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessMemoryWorkingSetColumn_Caption, 100, x => x.PerformanceData.ProcessMemoryWorkingSet)
                    .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_NetworkLoadColumn_Caption, 100, x => x.PerformanceData.MaxNetworkLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_NetworkTransferRateColumn_Caption, 100, x => x.PerformanceData.NetworkTransferRate)
                    .FormatWith(Globals.Formatters.BitPerSecondFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));
        }
        #endregion
    }

    /// <summary>
    /// Supplies the rows for UserSessionsTableView through the GetResourceData override.
    /// </summary>
    public class UserSessionsTableViewModel : MonitoringResourceTableViewModel<UserSessionsResourceTableItem>
    {
        #region Constructor

        public UserSessionsTableViewModel()
        { }

        #endregion

        #region MonitoringResourceTableViewModel overwrites

        /// <summary>
        /// Two awaited fetches run one after the other. The first supplies only the user lookup,
        /// and the second supplies the sessions that become rows. Both receive the same
        /// cancellation token.
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Both users and session statuses are requested here, but only the User entities of
            // this response are used, as a lookup keyed by id.
            var data = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.User, CSObjectTypes.UserSessionStatus }, cancellationToken);

            // When this fetch yields null, the method returns null at once, and the session-status
            // call below is not made.
            if (data == null)
                return null;

            var userLookup = data.GetReadOnlyEntityMap<CentralServer.User>();

            var userItems = new List<UserSessionsResourceTableItem>();

            // Session statuses come from this separate DataManager call. A null result is treated
            // as no sessions, so the method returns an empty list instead of null.
            var sessionStatuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetUserSessionStatus(), cancellationToken);

            // Sessions whose connection type is VideoWall are left out of this table.
            if (sessionStatuses != null)
                foreach (var sessionStatus in sessionStatuses
                    .Where(x => x.ConnectionType != UserConnectionTypes.VideoWall))
                {
                    CentralServer.User user;
                    // A session whose user id is missing from the lookup still gets a row. A
                    // placeholder user is made with that id and the default user title. For
                    // example, a session for user 42 that is absent from the lookup is shown as
                    // user 42 with Resources.User_Title_Default.
                    if (!userLookup.TryGetValue(sessionStatus.UserId, out user))
                        user = new CentralServer.User { Id = sessionStatus.UserId, Title = Resources.User_Title_Default };

                    // After the placeholder branch, user can be null only if the lookup itself
                    // holds a null value for that id. Such sessions are skipped.
                    if (user != null)
                    {
                        var userItem = new UserSessionsResourceTableItem(user, sessionStatus);
                        userItems.Add(userItem);
                    }
                }

            // Rows are sorted by item type, then by title. LINQ's OrderBy and ThenBy keep equal
            // keys in their input order, so sessions of one user stay in the order the status list
            // gave them.
            return new GetDataResponse(userItems
                .OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title)
                .ToList());
        }

        #endregion
    }
}
