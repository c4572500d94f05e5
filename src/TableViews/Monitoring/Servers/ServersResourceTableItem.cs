/*
 * Builds one row of the monitoring servers table from a single ServerStatus snapshot, with every
 * shown property set once in the constructor. The row status starts as Unknown and is then set
 * from the connection, synchronization and configuration results. After that it is passed to the
 * base UpdateStatus for each further problem found: external audit and VA history database errors,
 * a wrong remote server id, low system disk space, and video sharing service problems. Failover
 * ids are turned into display titles through the resources dictionary. Result codes become texts
 * that combine a result text with a hex-formatted code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CentralServer;

using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
  /// <summary>
  /// Servers table item.
  /// </summary> 
  public class ServersResourceTableItem : MonitoringResourceTableItem
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ServersResourceTableItem"/> class.
    /// </summary>
    /// <param name="server">Server.</param>
    /// <param name="status">Server status.</param>
    /// <param name="centralServerStatus">Central server status.</param>
    /// <param name="resources">Resources.</param>
    public ServersResourceTableItem(Server server, ServerStatus status, ServerStatus centralServerStatus, IReadOnlyDictionary<int, Resource> resources)
        : base(server)
    {
      this.ServerStatus = status;
      // Unknown is kept only when no status is supplied, because of the early return below.
      this.Status = TableItemStatus.Unknown;

      if (status == null)
      {
        // With a null status, every other property keeps its default: null strings and times, and
        // false flags.
        return;
      }

      this.IsConnected = status.ConnectionResult.IsSuccess();
      this.IsSynchronized = status.SynchronizationResult.IsSuccess();
      this.IsConfigurationUpdated = status.ConfigurationUpdateResult.IsSuccess();

      // All three results must succeed for Success. For example, connected and synchronized but
      // with a failed configuration update gives Critical.
      this.Status = this.IsConnected && this.IsSynchronized && this.IsConfigurationUpdated ? TableItemStatus.Success : TableItemStatus.Critical;

      this.Connection = status.ConnectionResult.IsSuccess() ? Resources.ServersTableItem_Connected : string.Format(Resources.ServersTableItem_Disconnected_Format, status.ConnectionResultText, status.ConnectionResult.FormatWith(Globals.Formatters.HexFormatter));

      // Has three outcomes: the updated text on success, a formatted error on error, and an empty
      // string when the result is neither.
      this.Configuration = status.ConfigurationUpdateResult.IsSuccess() ? Resources.ServersTableItem_ConfigurationUpdated : status.ConfigurationUpdateResult.IsError() ? string.Format(Resources.ServersTableItem_ServersTableItem_NotConfigurationUpdated_Format, status.ConfigurationUpdateResultText, status.ConfigurationUpdateResult.FormatWith(Globals.Formatters.HexFormatter)) : string.Empty;

      // A database version of zero or less is shown as blank (null) rather than as a number.
      this.DatabaseVersion = status.DatabaseVersion > 0 ? status.DatabaseVersion : default(int?);

      if (status.SynchronizationResult.IsSuccess())
      {
        // In a central server mirror session, Synchronization stays null even when synchronization
        // succeeded.
        if (!Globals.CurrentSession.IsCentralServerMirror)
        {
          // The difference exists only if the central status is non-null and its version is at
          // least 0. Server 120 against central 120 gives 0, which shows Synchronized. Server 120
          // against 118 gives 2, which shows pending. A null central status gives null, which also
          // shows pending.
          int? databaseVersionDifference = centralServerStatus?.DatabaseVersion >= 0 ? (status.DatabaseVersion - centralServerStatus.DatabaseVersion) : default(int?);
          this.Synchronization = databaseVersionDifference == 0 ? Resources.ServersTableItem_Synchronized : Resources.ServersTableItem_ServersTableItem_SynchronizationPending;
        }
      }
      else if (status.SynchronizationResult.IsError())
      {
        this.Synchronization = string.Format(Resources.ServersTableItem_ServersTableItem_Not_synchronized_Format, status.SynchronizationResultText, status.SynchronizationResult.FormatWith(Globals.Formatters.HexFormatter));
      }

      this.FailoverStatus = status.FailoverStatus;
      // The cluster title is looked up for every failover status, not only for clustered ones.
      this.FailoverCluster = resources.GetResourceDisplayTitle(status.FailoverClusterId, string.Empty, Resources.ClusterTitle_Missing);

      // FailoverServerId feeds FailoverServer for a standalone server but ActiveConfiguration for
      // a failover instance. Any other failover status leaves both null.
      if (status.FailoverStatus == FailoverServerStatus.Standalone)
      {
        this.FailoverServer = resources.GetResourceDisplayTitle(status.FailoverServerId, string.Empty, Resources.ServerTitle_Missing);
      }

      if (status.FailoverStatus == FailoverServerStatus.FailoverInstance)
      {
        this.ActiveConfiguration = resources.GetResourceDisplayTitle(status.FailoverServerId, string.Empty, Resources.ServerTitle_Missing);
      }

      // An empty product version becomes null, so the Version column is blank.
      this.Version = !status.ProductVersion.IsEmpty() ? status.ProductVersion : null;

      this.StatusTime = status.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
      this.ConnectionTime = status.ConnectionTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
      // A zero loading time, or a negative one, becomes null.
      this.ConfigurationLoadingTime = status.ConfigurationLoadingTime.Ticks > 0 ? status.ConfigurationLoadingTime : default(TimeSpan?);

      // Only the last entry is inspected. An empty list leaves ExternalAuditStatus null and the
      // row status unchanged.
      var lastExternalAuditDbProblem = status.ExternalAuditSyncStatuses.LastOrDefault();

      if (lastExternalAuditDbProblem != null)
      {
        if (lastExternalAuditDbProblem.Result.IsError())
        {
          this.ExternalAuditStatus = lastExternalAuditDbProblem.Result.FormatWith(Globals.Formatters.ResultFormatter);
          this.UpdateStatus(TableItemStatus.Warning);
        }
        else
        {
          // When the last entry is not an error, the display name of the Success enum value is
          // shown.
          this.ExternalAuditStatus = TableItemStatus.Success.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
        }
      }

      // Follows the same last-entry rule as the external audit statuses above.
      var lastVaHistoryExternalDatabaseProblem = status.VaHistoryExternalDbStatuses.LastOrDefault();

      if (lastVaHistoryExternalDatabaseProblem != null)
      {
        if (lastVaHistoryExternalDatabaseProblem.Result.IsError())
        {
          this.VAHistoryExternalDatabaseStatus = lastVaHistoryExternalDatabaseProblem.Result.FormatWith(Globals.Formatters.ResultFormatter);
          this.UpdateStatus(TableItemStatus.Warning);
        }
        else
        {
          this.VAHistoryExternalDatabaseStatus = TableItemStatus.Success.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
        }
      }

      var informationLog = new List<string>();

      // This check is skipped when RemoteServerId is zero or negative. For example, ResourceId 5
      // with RemoteServerId 7 adds a message naming 7 and passes Critical to UpdateStatus.
      if (status.RemoteServerId > 0 && status.ResourceId != status.RemoteServerId)
      {
        informationLog.Add(string.Format(Resources.ServersResourceTableItem_WrongServerIdFormat, status.RemoteServerId));
        this.UpdateStatus(TableItemStatus.Critical);
      }

      this.PerformanceData = new PerformanceData(status.PerformanceStatus);

      // The threshold is 1 × 1024³ = 1,073,741,824. The 1L makes the product a long, to match the
      // free-space value.
      if (this.PerformanceData.SystemDriveFreeSpace < 1L * 1024 * 1024 * 1024)
      {
        informationLog.Add(Resources.ServersResourceTableItem_Low_system_disk_space);
        this.UpdateStatus(TableItemStatus.Critical);
      }

      // Messages are joined one per line. With no problems, Information is an empty string rather
      // than null.
      this.Information = string.Join(Environment.NewLine, informationLog);

      var videoSharingServiceStatuses = new List<string>();

      foreach (var problem in ReadGenericStatusProblems(status.VideoSharingServiceStatus, false))
      {
        // Each problem shows its formatted error code. The error text is appended after ". " only
        // when it is not blank.
        videoSharingServiceStatuses.Add(problem.Error.FormatWith(Globals.Formatters.ResultFormatter) + (string.IsNullOrWhiteSpace(problem.ErrorText) ? string.Empty : ". " + problem.ErrorText));
      }

      // Item1 carries the overall severity of the video sharing service.
      var videoSharingServiceError = ReadGenericStatus(status.VideoSharingServiceStatus).Item1;

      // Both Warning and Critical from the service are passed as Warning, so this service alone
      // cannot make the row Critical.
      if (videoSharingServiceError == TableItemStatus.Warning || videoSharingServiceError == TableItemStatus.Critical)
      {
        this.UpdateStatus(TableItemStatus.Warning);
      }

      // Individual problem lines take priority. Only when there are none does the column show the
      // severity's display name.
      this.VideoSharingServiceStatus = videoSharingServiceStatuses.Any()
          ? string.Join(Environment.NewLine, videoSharingServiceStatuses)
          : videoSharingServiceError.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
    }

    /// <summary>
    /// Set only by the constructor. It stays null when the status is null.
    /// </summary>
    public string VideoSharingServiceStatus { get; }

    /// <summary>
    /// Stays null when the status is null or has no external audit entries.
    /// </summary>
    public string ExternalAuditStatus { get; }

    /// <summary>
    /// Stays null when the status is null or has no VA history database entries.
    /// </summary>
    public string VAHistoryExternalDatabaseStatus { get; }

    /// <summary>
    /// Gets the server status.
    /// </summary>
    public ServerStatus ServerStatus { get; }

    /// <summary>
    /// Gets the version.
    /// </summary>
    public Version Version { get; }

    /// <summary>
    /// Gets the connection text.
    /// </summary>
    public string Connection { get; }

    /// <summary>
    /// Gets the synchronization text.
    /// </summary>
    public string Synchronization { get; }

    /// <summary>
    /// Gets the configuration text.
    /// </summary>
    public string Configuration { get; }

    /// <summary>
    /// Gets the information text.
    /// </summary>
    public string Information { get; }

    /// <summary>
    /// Gets the value whether server is connected.
    /// </summary>
    public bool IsConnected { get; }

    /// <summary>
    /// Gets the value whether server is synchronized.
    /// </summary>
    public bool IsSynchronized { get; }

    /// <summary>
    /// Gets the value whether server configuration is updated.
    /// </summary>
    public bool IsConfigurationUpdated { get; }

    /// <summary>
    /// Gets the performance data.
    /// </summary>
    public PerformanceData PerformanceData { get; }

    /// <summary>
    /// Gets the status time.
    /// </summary>
    public DateTime? StatusTime { get; }

    /// <summary>
    /// Gets the connection time.
    /// </summary>
    public DateTime? ConnectionTime { get; }

    /// <summary>
    /// Gets the configuration loading time.
    /// </summary>
    public TimeSpan? ConfigurationLoadingTime { get; }

    /// <summary>
    /// Gets the database version.
    /// </summary>
    public int? DatabaseVersion { get; }

    /// <summary>
    /// Gets failover status.
    /// </summary>
    public FailoverServerStatus FailoverStatus { get; }

    /// <summary>
    /// Gets failover cluster.
    /// </summary>
    public string FailoverCluster { get; }

    /// <summary>
    /// Gets failover server.
    /// </summary>
    public string FailoverServer { get; }

    /// <summary>
    /// Gets active configuration.
    /// </summary>
    public string ActiveConfiguration { get; }
  }
}
