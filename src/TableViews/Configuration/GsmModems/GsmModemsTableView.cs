/*
 * Builds the GSM modem grid. The constructor adds the standard resource columns plus a server id
 * column and an enabled column, all bound to GsmModemsTableItem rows. It then sets a factory for
 * the informational banner shown with the table.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using System;

namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
    public class GsmModemsTableView : TableView<GsmModemsTableItem, GsmModemsTableViewModel>
    {
        #region Constructors

        public GsmModemsTableView()
        {
			// The server id column binds an int but formats it with the resource display name
			// formatter and sorts by display text with the default string comparer, so ordering
			// follows the shown text rather than the numeric id.
			GridViewBinder
                .AddResourceColumns<GsmModemsTableItem>()
				.AddColumn(c => c.NewTextColumn<GsmModemsTableItem, int>(caption       : Resources.DevicesGridView_ServerIdColumn_Caption,
                                                bindCol       : x => x.ServerId,
                                                width         : 200)
                              .AlignText(DevExpress.Utils.HorzAlignment.Near)
                              .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                              .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<GsmModemsTableItem, bool>(GridColumnType.Boolean,
                                                caption       : Resources.UserTableView_IsEnabledColumn_Caption,
                                                bindCol       : x => x.IsEnabled,
                                                width         : 50)
                              .AlignText(DevExpress.Utils.HorzAlignment.Near)
                              .FormatWith(Globals.Formatters.EnabledDisabledFormatter));

            // BannerDelegate holds a factory, so each call creates a new banner view and view
            // model; both the information and the limitation panels are titled with the GsmModems
            // view type's display name.
            BannerDelegate =
                () => new TableViewBannerView()
                {
                    ViewModel = new TableViewBannerViewModel(
                        informationViewModel: new InformationViewModel(ViewType.GsmModems.GetEnumDisplayName(), Resources.GsmModemsTableView_TableViewBanner_Infomration_Content.ToUi()),
                        limitiationViewModel: new LimitiationViewModel(ViewType.GsmModems.GetEnumDisplayName(), Resources.GsmModemsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
        }
        #endregion
    }
}
