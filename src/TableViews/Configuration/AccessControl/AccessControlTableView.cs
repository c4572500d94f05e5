/*
 * Sets up the access-control grid columns and the banner above the table. The columns are the
 * shared resource columns plus controller type, owning controller, host and port. The view reads
 * each column value straight from the matching AccessControlTableItem property, so a controller
 * row leaves the owning-controller column empty and a door, zone, partition or output row leaves
 * type, host and port empty.
 */
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

using Garvanex.Controls;
using Csc.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.TableViews.Configuration.AccessControl
{
	using CentralServer;

	public class AccessControlTableView : TableView<AccessControlTableItem, AccessControlTableViewModel>
	{
		public AccessControlTableView()
		{
			// The owning-controller column holds a nullable id and shows it through the HTML
			// resource formatter rather than as a plain number. The port column is numeric and
			// receives null for unset ports.
			GridViewBinder.AddResourceColumns<AccessControlTableItem>()
				.AddColumn(
					c => c.NewTextColumn<AccessControlTableItem, AccessControlTypes?>(
						Resources.TableView_ItemTypeColumn_Caption,
						100,
						x => x.AccessControlType)
						.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
				.AddColumn(
					c => c.NewTextColumn<AccessControlTableItem, int?>(
						Resources.TableView_AccessControlColumn_Caption,
						200,
						x => x.AccessControlId)
						.FormatAsHtmlResource())
				.AddColumn(
					c => c.NewTextColumn<AccessControlTableItem, string>(
						Resources.HostTitle_DisplayName,
						100,
						x => x.Host)
						.FormatAsText())
				.AddColumn(
					c => c.NewTextColumn<AccessControlTableItem, int?>(
						Resources.PortTitle_DisplayName,
						50,
						x => x.Port)
						.FormatAsNumeric());

			// The banner is built through a delegate, so each call creates a new banner view with
			// its own information and limitation view models, titled with the AccessControl view
			// name.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(
					new InformationViewModel(
						ViewType.AccessControl.GetEnumDisplayName(),
						Resources.AccessControlTableView_TableViewBanner_Infomration_Content.ToUi()),
					new LimitiationViewModel(
						ViewType.AccessControl.GetEnumDisplayName(),
						Resources.AccessControlTableView_TableViewBanner_Limitiation_Content.ToUi()))
			};
		}
	}
}
