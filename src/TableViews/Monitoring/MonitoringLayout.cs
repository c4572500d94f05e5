/*
 * Defines a warning record, a base row for monitored objects, and a base view model for monitoring
 * tables. The view model adds two status filters, Critical and Warning, plus a CSV export action.
 * It also acts as a folder filter that hides rows whose folder id is not in the set last passed to
 * SetFolders. Its context menu lets the user mark warning types as ignored for each selected
 * object on the current server. Those edits go through one ServerObjectSettingsManager built from
 * MonitoringSettings, are normalized and saved, and are followed by an async refresh. Subclasses
 * turn the menu on by returning a non-empty set from GetWarningTypes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Tools;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.Folders;
using DevExpress.XtraEditors;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Extensions;
using DevExpress.Utils.Menu;
using DevExpress.XtraPdfViewer;
using System.Web;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    public class Warning
    {
        /// <summary>
        /// When no text is given, the caption falls back to the display name of the warning type,
        /// produced by the enum display-name formatter.
        /// </summary>
        public Warning(WarningType type, string text = null)
        {
            this.Type = type;
            this.Text = text ?? Csc.Infrastructure.Utililities.Conversion.FormatWith(type, Globals.Formatters.EnumDisplayNameFormatter);
        }

        public string Text { get; private set; }

        public WarningType Type { get; private set; }
    }

    public abstract class MonitoringTableItem : BaseCsObjectTableItem, IStatusItem
    {
        #region Constructors

        protected MonitoringTableItem(ICSObject csObject)
            : base(csObject)
        {
        }

        #endregion
        public ImageType ImageType { get; protected set; }
    }

    public abstract class MonitoringTableViewModel<T> : BaseCsObjectTableViewModel<T>, IFolderFilter
        where T : MonitoringTableItem
    {
        #region Fields

        /// <summary>
        /// Null means no folder restriction and every item passes GetItemVisible. A non-null set,
        /// even an empty one, limits rows to those folders.
        /// </summary>
        private HashSet<int> _folderIds;

        #endregion

        #region Constructors
        protected MonitoringTableViewModel()
        {
            this.Filters.Add(new TableFilter<T>
            {
                GetIsVisible = x => x.Status == TableItemStatus.Critical,
                ComposeText = count => string.Format(Properties.Resources.MonitorinTableViewModel_Filters_Critical_Format, count),
            });

            // The Warning filter's visibility is read from settings once, at construction, so
            // changing the setting later does not affect an existing view model.
            this.Filters.Add(new TableFilter<T>
            {
                GetIsVisible = x => x.Status == TableItemStatus.Warning,
                ComposeText = count => string.Format(Properties.Resources.MonitorinTableViewModel_Filters_Warning_Format, count),
                IsVisible = Properties.Settings.Default.ShowMonitoringWarnings,
            });

            this.Actions.Add(this.CreateExportToCsvAction());
            this.SupportsNotification = true;
        }

        #endregion

        #region Overrides

        public override void ConfigureServices()
        {
            base.ConfigureServices();

            // Registers this instance under IFolderFilter, so anything resolving that service from
            // this provider reaches SetFolders below.
            this.ServiceProvider.RegisterService<IFolderFilter>(this);
        }

        void IFolderFilter.SetFolders(int[] folderIds, bool shouldRefresh)
        {
            // Copying into a HashSet gives constant-time lookups in GetItemVisible. Passing null
            // lifts the restriction, and an empty array hides every row.
            this._folderIds = folderIds == null ? null : new HashSet<int>(folderIds);

            // Passing false lets the caller change folders now and reapply filters later.
            if (shouldRefresh)
                this.RefreshFilters();
        }

        /// <summary>
        /// The menu is offered only when warnings are shown in settings, the subclass supplies at
        /// least one warning type, and at least one row is selected.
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
            // Snapshotting the selection means the menu commands act on the rows that were
            // selected when the menu opened, not on a later selection.
            var selection = this.GetSelectedItems().ToArray();
            // This single settings instance is shared by every command built below, so their edits
            // apply to the same in-memory copy before it is written back.
            var settings = new ServerObjectSettingsManager<WarningType[]>(Globals.ConsoleApplication.MonitoringSettings.GetIgnoredWarnings());
            var warningTypes = this.GetWarningTypes();
            var result = new DXPopupMenu { MenuViewType = MenuViewType.Menu };
            var bindings = new ControlBindings(owner);

            bindings.Register(result);

            // The bindings live only as long as the menu, so they are disposed when it closes.
            result.CloseUp += (o, e) => bindings.Dispose();

            if (warningTypes.Any())
            {
                var selectedWarningTypes = new HashSet<WarningType>();

                // A type is shown checked only if every selected row already ignores it. For
                // example, with rows ignoring [A,B] and [A], A is checked and B is not.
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

                            // Checked items remove the type from every selected row, and unchecked
                            // items add it to every selected row, whatever each row had before.
                            if (isChecked)
                                ignoredWarningTypeSet.Remove(type);
                            else
                                ignoredWarningTypeSet.Add(type);

                            // An empty set is stored as null, so the entry is cleared rather than
                            // saved as an empty array.
                            settings[serverGuid, item.CsObject.GetCsId()] = ignoredWarningTypeSet.Any() ? ignoredWarningTypeSet.ToArray() : null;
                        }

                        // Normalize runs before the settings are handed back and saved. Refreshing
                        // last lets reloaded rows reflect the new ignore list.
                        settings.Normalize();

                        Globals.ConsoleApplication.MonitoringSettings.SetIgnoredWarnings(settings.Settings);
                        Globals.ConsoleApplication.MonitoringSettings.Save();

                        this.RefreshAsync();
                    }))
                    {
                        // WarningType.All gets its own caption instead of the formatted per-type
                        // one.
                        Text = warningType == WarningType.All
                            ? Properties.Resources.TableViewModel_PopupMenu_IgnoreAllWarnings
                            : string.Format(
                                Properties.Resources.TableViewModel_PopupMenu_IgnoreWarning_Format,
                                warningType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                    };

                    var checkItem = new DXMenuCheckItem { Checked = isChecked };

                    // The caption follows the command's Text one way, and the item's enabled state
                    // follows the command.
                    bindings.AddOneWayNotifyPropertyChangedBinding(checkItem, x => x.Caption, command, x => x.Text);
                    bindings.AddCommandBinding(checkItem, command, BindingOptions.BindIsEnabled);

                    warningsMenu.Items.Add(checkItem);
                }

                result.Items.Add(warningsMenu);
            }

            {
                // Reset clears every ignored warning for the selected rows. Its predicate always
                // returns true, and the item is added even when no warning types are listed.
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

                result.Items.Add(resetItem);

                return result;
            }
        }

        protected override ICommand GetEditCommandForItem(T item)
        {
            return HardCommand.Disabled;
        }       

        /// <summary>
        /// Virtual so a subclass can derive the folder from something other than the row's object.
        /// </summary>
        protected virtual int GetFolderId(T item)
        {
            return FolderHelper.GetFolderId(item.CsObject);
        }

        protected override bool GetItemVisible(T item)
        {
            if (this._folderIds == null)
                return true;

            var folderId = this.GetFolderId(item);

            return this._folderIds.Contains(folderId);
        }

        /// <summary>
        /// The default of null keeps CanGetContextPopupMenu false, so no ignore menu appears.
        /// </summary>
        protected virtual ISet<WarningType> GetWarningTypes()
        {
            return null;
        }

        #endregion
    }
}
