/*
 * Defines the row type and the grid view for the control panels table. ControlPanelTableItem wraps
 * either a control panel or a control panel group. Only the panel constructor copies ServerId and
 * IsEnabled, so a group row carries null in both. ControlPanelTableView binds the configuration
 * resource columns plus a server column and an enabled column to those two properties. It also
 * attaches a banner built from the ControlPanels view type's display name with information and
 * limitation texts.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.Configuration.ControlPanels
{
    public class ControlPanelTableItem : ResourceTableItem
    {
        public ControlPanelTableItem(ControlPanel controlPanel) : base(controlPanel)
        {
            ServerId = controlPanel.ServerId;
            IsEnabled = controlPanel.IsEnabled;
        }

        /// <summary>
        /// Group rows keep ServerId and IsEnabled null because nothing is assigned here.
        /// </summary>
        public ControlPanelTableItem(ControlPanelGroup controlPanelGroup) : base(controlPanelGroup)
        {
        }

        public int? ServerId { get; }

        public bool? IsEnabled { get; }
    }

    public class ControlPanelTableView : TableView<ControlPanelTableItem, ControlPanelTableViewModel>
    {
        public ControlPanelTableView()
        {
            // ServerId gets a 200-wide text column formatted as a resource display name and
            // compared with the default string comparer. IsEnabled gets a 50-wide boolean column
            // shown through the enabled/disabled formatter.
            GridViewBinder
                .AddResourceColumns(DatabaseType.Configuration)
                .AddColumn(c => c.NewTextColumn(Shell.Properties.Resources.DevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId)
                .AlignText(DevExpress.Utils.HorzAlignment.Near)
                .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(GridColumnType.Boolean, Shell.Properties.Resources.UserTableView_IsEnabledColumn_Caption, 50, x => x.IsEnabled)
                .AlignText(DevExpress.Utils.HorzAlignment.Near)
                .FormatWith(Globals.Formatters.EnabledDisabledFormatter));

            // Each call of the delegate builds a new banner view and view model.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(
                        ViewType.ControlPanels.GetEnumDisplayName(),
                        UiGlobals.ToUi(Shell.Properties.Resources.ControlPanelTableView_TableViewBanner_Infomration_Content)),
                    new LimitiationViewModel(
                        ViewType.ControlPanels.GetEnumDisplayName(),
                        UiGlobals.ToUi(Shell.Properties.Resources.ControlPanelTableView_TableViewBanner_Limitiation_Content)))
            };
        }
    }
}
