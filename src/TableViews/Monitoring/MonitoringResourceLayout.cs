/*
 * Provides the resource-based counterpart of the monitoring table. A row type offers helpers that
 * reduce a GenericStatus to one table status and its leading problem, or list its real problems.
 * PerformanceData turns a raw dictionary of performance values into typed, nullable properties,
 * with a missing or unconvertible value becoming null. The resource view model adds Critical and
 * Warning filters, CSV export, and a mapping from resource type to monitor view. It also builds a
 * context menu that lets the user ignore warning types per selected object; edits are collected in
 * a settings manager, normalized, saved to MonitoringSettings, and followed by an async refresh.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csc.Data;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using DevExpress.Utils.Menu;
using CentralServer;
using Csc.Infrastructure.Utililities;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    public class MonitoringResourceTableItem : ResourceTableItem, IStatusItem
    {
        #region Constructors

        public MonitoringResourceTableItem(IResource resource)
            : base(resource)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Problems whose Error is None mark success, and NotConfigured problems are skipped. The
        /// first critical problem wins, while the first non-critical problem is kept as the
        /// warning. For example, [None, W1, W2] yields Warning with W1, [None] yields Success, and
        /// an empty list or [NotConfigured] yields Unknown.
        /// </summary>
        protected (TableItemStatus Status, StatusProblem Problem) ReadGenericStatus(GenericStatus status)
        {
            // Unknown is checked before inactive, and both are checked before any problem is read,
            // so an inactive status reports None even if it lists errors.
            if (status == null || status.IsUnknown())
                return (TableItemStatus.Unknown, null);

            if (status.IsInactive())
                return (TableItemStatus.None, null);

            var success = false;
            StatusProblem warningProblem = null;
            StatusProblem criticalProblem = null;

            foreach (var problem in status.Problems)
            {
                if (problem.Error == ServerErrorCode.None)
                    success = true;
                else if (problem.Error != ServerErrorCode.NotConfigured)
                {
                    if (problem.IsCritical)
                    {
                        criticalProblem = problem;
                        // Scanning stops at the first critical problem, so later problems are not
                        // examined and it becomes the returned problem.
                        break;
                    }
                    else if (warningProblem == null)
                        warningProblem = problem;
                }
            }

            TableItemStatus statusCode;

            if (criticalProblem != null)
                statusCode = TableItemStatus.Critical;
            else if (warningProblem != null)
                statusCode = TableItemStatus.Warning;
            else if (!success)
                statusCode = TableItemStatus.Unknown;
            else
                statusCode = TableItemStatus.Success;

            // The critical problem takes precedence, and the result is null for Success or
            // Unknown.
            var resultProblem = criticalProblem ?? warningProblem;

            return (statusCode, resultProblem);
        }
        /// <summary>
        /// This method yields problems lazily, skipping None and NotConfigured entries. With
        /// critical true only critical problems pass; with false, critical and non-critical both
        /// pass. A null status or a null or empty list gives an empty sequence.
        /// </summary>
        protected IEnumerable<StatusProblem> ReadGenericStatusProblems(GenericStatus status, bool critical)
        {
            if (status?.Problems != null && status.Problems.Count > 0)
            {
                foreach (var problem in status.Problems)
                {
                    if (problem.Error == ServerErrorCode.None)
                        continue;

                    if (problem.Error == ServerErrorCode.NotConfigured)
                        continue;

                    if (!problem.IsCritical && critical)
                        continue;

                    yield return problem;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Each property stays null when its value is absent from the dictionary or could not be
    /// converted.
    /// </summary>
    public class PerformanceData
    {
        #region Constructors

        public PerformanceData(PerformanceServerStatus status)
        {
            // A null status leaves every property null.
            if (status == null)
                return;

            this.CpuLoad = PerformanceData.ConvertLoad(status.PerformanceValues, PerformanceItemTypes.SystemCPULoad);
            this.ProcessUptime = PerformanceData.ConvertDuration(status.PerformanceValues, PerformanceItemTypes.ProcessUpTime);
            this.ProcessCpuLoad = PerformanceData.ConvertLoad(status.PerformanceValues, PerformanceItemTypes.ProcessCPULoad);
            this.MemoryLoad = PerformanceData.ConvertLoad(status.PerformanceValues, PerformanceItemTypes.SystemMemoryLoad);
            this.MemoryPhysTotal = PerformanceData.ConvertSize(status.PerformanceValues, PerformanceItemTypes.SystemPhysMemTotal);
            this.MemoryPhysAvailable = PerformanceData.ConvertSize(status.PerformanceValues, PerformanceItemTypes.SystemPhysMemAvailable);
            this.ProcessMemoryPrivateWorkingSet = PerformanceData.ConvertSize(status.PerformanceValues, PerformanceItemTypes.ProcessMemoryPrivateWorkingSet);
            this.ProcessMemoryWorkingSet = PerformanceData.ConvertSize(status.PerformanceValues, PerformanceItemTypes.ProcessMemoryWorkingSet);
            this.MaxNetworkLoad = PerformanceData.ConvertLoad(status.PerformanceValues, PerformanceItemTypes.NetworkLoad);
            this.NetworkTransferRate = PerformanceData.ConvertSize(status.PerformanceValues, PerformanceItemTypes.NetworkTransferRate);
            this.SystemDriveFreeSpace = PerformanceData.ConvertSize(status.PerformanceValues, PerformanceItemTypes.SystemDriveFreeSpace);
        }

        #endregion

        #region Properties

        public double? CpuLoad { get; private set; }

        public double? MaxNetworkLoad { get; private set; }

        public double? MemoryLoad { get; private set; }

        public long? MemoryPhysAvailable { get; private set; }

        public long? MemoryPhysTotal { get; private set; }

        public long? NetworkTransferRate { get; private set; }

        public double? ProcessCpuLoad { get; private set; }

        public long? ProcessMemoryPrivateWorkingSet { get; private set; }

        public long? ProcessMemoryWorkingSet { get; private set; }

        public TimeSpan? ProcessUptime { get; private set; }

        public long? SystemDriveFreeSpace { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// The raw value is taken as seconds, so 90 becomes 1 minute 30 seconds. Any exception,
        /// such as TimeSpan.FromSeconds overflowing on a huge value or NaN, or a null dictionary,
        /// yields null instead.
        /// </summary>
        private static TimeSpan? ConvertDuration(Dictionary<PerformanceItemTypes, double> performanceValues, PerformanceItemTypes type)
        {
            try
            {
                if (performanceValues.TryGetValue(type, out var value))
                    return TimeSpan.FromSeconds(value);
            }
            catch
            {
                // just to void crashing
            }

            return null;
        }

        /// <summary>
        /// The raw value is divided by 100, so 45 becomes 0.45. Exceptions are swallowed and give
        /// null.
        /// </summary>
        private static double? ConvertLoad(Dictionary<PerformanceItemTypes, double> performanceValues, PerformanceItemTypes type)
        {
            try
            {
                if (performanceValues.TryGetValue(type, out var value))
                    return value / 100;
            }
            catch
            {
                // just to void crashing
            }

            return null;
        }

        /// <summary>
        /// The raw value is multiplied by 1048576 (2^20) and truncated toward zero by the cast, so
        /// 2.5 becomes 2621440. Exceptions give null.
        /// </summary>
        private static long? ConvertSize(Dictionary<PerformanceItemTypes, double> performanceValues, PerformanceItemTypes type)
        {
            try
            {
                if (performanceValues.TryGetValue(type, out var value))
                    return (long)(value * 1048576);
            }
            catch
            {
                // just to void crashing
            }

            return null;
        }

        #endregion
    }

    public abstract class MonitoringResourceTableViewModel<T> : ResourceTableViewModel<T>
        where T : MonitoringResourceTableItem
    {
        #region Constructors

        protected MonitoringResourceTableViewModel()
            : base(true)
        {
            this.Filters.Add(new TableFilter<T>
            {
                GetIsVisible = x => x.Status == TableItemStatus.Critical,
                ComposeText = count => string.Format(Properties.Resources.MonitorinTableViewModel_Filters_Critical_Format, count),
            });

            this.Filters.Add(new TableFilter<T>
            {
                GetIsVisible = x => x.Status == TableItemStatus.Warning,
                ComposeText = count => string.Format(Properties.Resources.MonitorinTableViewModel_Filters_Warning_Format, count),
                IsVisible = Properties.Settings.Default.ShowMonitoringWarnings,
            });
            // Rows of this model take part in notifications, and the export action is the only
            // action added here.
            this.SupportsNotification = true;
            this.Actions.Add(this.CreateExportToCsvAction());
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Rows cannot be edited from these tables; the edit command is always disabled.
        /// </summary>
        protected override ICommand GetEditCommandForItem(T item)
        {
            return HardCommand.Disabled;
        }

        /// <summary>
        /// Servers, devices and channels each open their own monitor view. Any other resource type
        /// maps to ViewType.None.
        /// </summary>
        protected override ViewType GetViewTypeForItem(T item)
        {
            switch (item.ItemType)
            {
                case ResourceType.Server:
                    return ViewType.MonitorServers;
                case ResourceType.AuDev:
                    return ViewType.MonitorDevices;
                case ResourceType.AuChannel:
                    return ViewType.MonitorChannels;
                default:
                    return ViewType.None;
            }
        }

        /// <summary>
        /// Null by default, which keeps the context menu unavailable until a subclass lists warning
        /// types.
        /// </summary>
        protected virtual ISet<WarningType> GetWarningTypes()
        {
            return null;
        }
        /// <summary>
        /// Three conditions must all hold: warnings are shown in settings, the subclass lists at
        /// least one type, and the selection is not empty.
        /// </summary>
        public override bool CanGetContextPopupMenu()
        {
            if (!Properties.Settings.Default.ShowMonitoringWarnings)
                return false;

            var warningTypes = this.GetWarningTypes();

            if (warningTypes == null || !warningTypes.Any())
                return false;

            var selectedItems = this.GetSelectedItems();

            return selectedItems.Any();
        }
        public override DXPopupMenu GetContextPopupMenu(Control owner)
        {
            var serverGuid = Globals.CurrentSession.Server.Key;
            // The array fixes the selection at the moment the menu opens, so later clicks act on
            // those rows.
            var selection = this.GetSelectedItems().ToArray();
            // Every command in this menu edits this one manager instance, which is then written
            // back whole.
            var settings = new ServerObjectSettingsManager<WarningType[]>(Globals.ConsoleApplication.MonitoringSettings.GetIgnoredWarnings());
            var warningTypes = this.GetWarningTypes();
            var result = new DXPopupMenu { MenuViewType = MenuViewType.Menu };
            var bindings = new ControlBindings(owner);

            bindings.Register(result);

            // Disposing the bindings on CloseUp ties their lifetime to the menu.
            result.CloseUp += (o, e) => bindings.Dispose();

            if (warningTypes.Any())
            {
                var selectedWarningTypes = new HashSet<WarningType>();

                // A type counts as selected only when every selected row's ignore list contains
                // it. A row with no list, or one lacking the type, clears it.
                foreach (var warningType in warningTypes)
                {
                    var selected = true;

                    foreach (var item in selection)
                    {
                        var itemIgnoredWarningTypes = settings[serverGuid, item.CsObject.GetCsId()];

                        if (itemIgnoredWarningTypes == null)
                        {
                            selected = false;
                            break;
                        }

                        var itemIgnoredWarningTypeSet = new HashSet<WarningType>(itemIgnoredWarningTypes);

                        if (!itemIgnoredWarningTypeSet.Contains(warningType))
                        {
                            selected = false;
                            break;
                        }
                    }

                    if (selected)
                        selectedWarningTypes.Add(warningType);
                }

                var warningsMenu = new DXSubMenuItem(Properties.Resources.TableViewModel_PopupMenu_Ignore_warnings);

                foreach (var warningType in warningTypes)
                {
                    var type = warningType;
                    var isChecked = selectedWarningTypes.Contains(warningType);
                    var command = new UiCommand(new HardCommand(() =>
                    {
                        foreach (var item in selection)
                        {
                            var itemIgnoredWarningTypes = settings[serverGuid, item.CsObject.GetCsId()];
                            var ignoredWarningTypeSet = new HashSet<WarningType>(itemIgnoredWarningTypes ?? Enumerable.Empty<WarningType>());

                            // A checked entry removes the type from all selected rows, and an
                            // unchecked entry adds it to all of them.
                            if (isChecked)
                                ignoredWarningTypeSet.Remove(type);
                            else
                                ignoredWarningTypeSet.Add(type);

                            // Rows left with nothing ignored get null, so their entry is dropped
                            // rather than kept as an empty array.
                            settings[serverGuid, item.CsObject.GetCsId()] = ignoredWarningTypeSet.Any() ? ignoredWarningTypeSet.ToArray() : null;
                        }

                        // The settings are normalized, passed back, saved, and then refreshed, so
                        // the table reloads with the new ignore lists.
                        settings.Normalize();

                        Globals.ConsoleApplication.MonitoringSettings.SetIgnoredWarnings(settings.Settings);
                        Globals.ConsoleApplication.MonitoringSettings.Save();

                        this.RefreshAsync();
                    }))
                    {
                        // The All value uses a dedicated caption, and every other type uses the
                        // format string with its display name.
                        Text = warningType == WarningType.All
                            ? Properties.Resources.TableViewModel_PopupMenu_IgnoreAllWarnings
                            : string.Format(
                                Properties.Resources.TableViewModel_PopupMenu_IgnoreWarning_Format,
                                warningType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                    };

                    // The check state is fixed when the menu is built, and the caption and enabled
                    // state come from the command through the bindings.
                    var checkItem = new DXMenuCheckItem { Checked = isChecked };

                    bindings.AddOneWayNotifyPropertyChangedBinding(checkItem, x => x.Caption, command, x => x.Text);
                    bindings.AddCommandBinding(checkItem, command, BindingOptions.BindIsEnabled);

                    warningsMenu.Items.Add(checkItem);
                }


                result.Items.Add(warningsMenu);
            }

            {
                // Reset sets every selected row's entry to null, removing all of its ignored
                // warnings, and is always enabled.
                var resetCommand = new UiCommand(new HardCommand(() =>
                {
                    foreach (var item in selection)
                        settings[serverGuid, item.CsObject.GetCsId()] = null;

                    settings.Normalize();

                    Globals.ConsoleApplication.MonitoringSettings.SetIgnoredWarnings(settings.Settings);
                    Globals.ConsoleApplication.MonitoringSettings.Save();

                    this.RefreshAsync();
                }, () => true))
                {
                    Text = Properties.Resources.TableViewModel_PopupMenu_Reset_warnings
                };

                var resetItem = new DXMenuItem();

                bindings.AddOneWayNotifyPropertyChangedBinding(resetItem, x => x.Caption, resetCommand, x => x.Text);
                bindings.AddCommandBinding(resetItem, resetCommand, BindingOptions.BindIsEnabled);

                // The reset item is appended after the submenu, and it appears even when no
                // warning types are listed.
                result.Items.Add(resetItem);

                return result;
            }
        }

        #endregion
    }
}
