/*
 * Builds the column layout of a monitoring grid whose rows are ServersResourceTableItem objects,
 * each describing one server. The grid is filled through one fluent chain on GridViewBinder. It
 * starts with the resource columns for the Config database type. Then it adds server status,
 * failover, configuration and timing columns, followed by performance figures read from each row's
 * PerformanceData object. Each column is given a caption from the resource strings, a width and a
 * value selector, and most also get a formatter or comparer and an export setting. Some columns
 * are made conditional on the current session's server roles, a user setting or a feature access
 * check.
 */
using System;

using Csc.Resources;
using Garvanex.Controls.Grids.Helpers;
using Csc.Maps;


namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    using Resources = Garvanex.Shell.Properties.Resources;

    /// <summary>
    /// Pairs the row type ServersResourceTableItem with ServersTableViewModel through the generic
    /// TableView base. The whole grid definition lives in the constructor, so the columns follow
    /// the shape of the row item. Any column added here must select a property that exists on
    /// ServersResourceTableItem or on its PerformanceData member.
    /// </summary>
    public class ServersTableView : TableView<ServersResourceTableItem, ServersTableViewModel>
    {
        /// <summary>
        /// Has no parameters and holds no fields of its own. All setup goes through the inherited
        /// GridViewBinder in one statement. Any change to the column set, its order, widths or
        /// formatting is made by editing that chain.
        /// </summary>
        public ServersTableView()
        {
            GridViewBinder
                .AddResourceColumns<ServersResourceTableItem>(CentralServer.DatabaseType.Config)
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status)
                            .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_ConnectionColumn_Caption, 200, x => x.Connection).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_SynchronizationColumn_Caption, 200, x => x.Synchronization).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer).SetAllowed(Globals.CurrentSession.Server.Roles.HasFlag(CentralServer.ServerRoles.Configuration))
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_DatabaseVersion_Caption, 200, x => x.DatabaseVersion).SetAllowed(Properties.Settings.Default.ShowIds)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_ConfigurationColumn_Caption, 200, x => x.Configuration).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_StatusUpdateTimeColumn_Caption, 100, x => x.StatusTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_VersionColumn_Caption, 200, x => x.Version)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_FailoverClusterColumn_Caption, 200, x => x.FailoverCluster).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_FailoverStatusColumn_Caption, 100, x => x.FailoverStatus)
                            .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_FailoverServerColumn_Caption, 200, x => x.FailoverServer).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_ActiveConfigurationColumn_Caption, 200, x => x.ActiveConfiguration).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_ConnectionTimeColumn_Caption, 100, x => x.ConnectionTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_ConfigurationLoadTimeColumn_Caption, 100, x => x.ConfigurationLoadingTime).FormatWith(Globals.Formatters.MillisecondsTimespanFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_CPULoadColumn_Caption, 100, x => x.PerformanceData.CpuLoad).FormatWith(Globals.Formatters.PercentFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessUptimeColumn_Caption, 100, x => x.PerformanceData.ProcessUptime).FormatWith(Globals.Formatters.TimespanFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessCPULoadColumn_Caption, 100, x => x.PerformanceData.ProcessCpuLoad).FormatWith(Globals.Formatters.PercentFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_MemoryLoadColumn_Caption, 100, x => x.PerformanceData.MemoryLoad).FormatWith(Globals.Formatters.PercentFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_TotalPhysicalMemoryColumn_Caption, 100, x => x.PerformanceData.MemoryPhysTotal).FormatWith(Globals.Formatters.BinaryBytesFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_AvailablePhysicalMemoryColumn_Caption, 100, x => x.PerformanceData.MemoryPhysAvailable).FormatWith(Globals.Formatters.BinaryBytesFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption, 100, x => x.PerformanceData.ProcessMemoryPrivateWorkingSet).FormatWith(Globals.Formatters.BinaryBytesFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_ProcessMemoryWorkingSetColumn_Caption, 100, x => x.PerformanceData.ProcessMemoryWorkingSet).FormatWith(Globals.Formatters.BinaryBytesFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_NetworkLoadColumn_Caption, 100, x => x.PerformanceData.MaxNetworkLoad).FormatWith(Globals.Formatters.PercentFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_NetworkTransferRateColumn_Caption, 100, x => x.PerformanceData.NetworkTransferRate).FormatWith(Globals.Formatters.BitPerSecondFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.PerformanceData_SystemDriveFreeSpaceColumn_Caption, 100, x => x.PerformanceData.SystemDriveFreeSpace).FormatWith(Globals.Formatters.BinaryBytesFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_ExternalAuditStatus_Caption, 200, x => x.ExternalAuditStatus).FormatAsText()
                )
                .AddColumn(c => c.NewTextColumn(Resources.ServersTableView_Monitoring_VAHistoryExternalDatabaseStatus_Caption, 200, x => x.VAHistoryExternalDatabaseStatus).FormatAsText()
                )
                .AddColumn(c => c.NewTextColumn(Resources.DevicesTableView_Monitoring_VideoSharingServiceInformtion_Caption, 100, x => x.VideoSharingServiceStatus)
                            .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                            .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                            .SetAllowed(new FeatureRestriction(Csc.Data.Feature.VideoSharingService).CheckAccess())
                )
                .AddColumn(c => c.NewColumn(Resources.DevicesTableView_Monitoring_Informtion_Caption, 200, x => x.Information)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                );
        }
    }
}
