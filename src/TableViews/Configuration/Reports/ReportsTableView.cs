/*
 * Sets up the report configuration grid and its banner. Besides the shared resource columns, it
 * shows the execution interval, report type, whether the report is automated, and the mail server.
 * The interval and type show enum display names, the automated flag shows as enabled or disabled,
 * and the mail server id goes through the HTML resource formatter.
 */
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

using CentralServer;

using Garvanex.Controls;
using Csc.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.TableViews.Configuration.Reports
{
	public class ReportsTableView : TableView<ReportsTableItem, ReportsTableViewModel>
	{
		public ReportsTableView()
		{
			// Interval, type and automated columns each attach DefaultStringComparer for sorting,
			// while the mail server column sets no comparer. IsAutomated and
			// ReportExecutionInterval are nullable, so those cells can be empty.
			GridViewBinder.AddResourceColumns<ReportsTableItem>().AddColumn(
				c => c.NewTextColumn<ReportsTableItem, ReportDateRanges?>(
					Resources.Table_ReportExecutionIntervalColumn_Caption,
					100,
					x => x.ReportExecutionInterval)
					.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewTextColumn<ReportsTableItem, ReportTypes>(
						Resources.Table_ReportTypeColumn_Caption,
						100,
						x => x.ReportType)
						.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewTextColumn<ReportsTableItem, bool?>(
						Resources.Table_AutoColumn_Caption,
						100,
						x => x.IsAutomated)
						.FormatWith(Globals.Formatters.EnabledDisabledFormatter)
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewTextColumn<ReportsTableItem, int?>(
						Resources.Table_MailServerIdColumn_Caption,
						200,
						x => x.MailServerId)
						.FormatAsHtmlResource());

			// The banner is created fresh on each call and titled with the Reports view name,
			// pairing an information text with a limitation text taken from resources.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(
					new InformationViewModel(
						ViewType.Reports.GetEnumDisplayName(),
						Resources.ReportsTableView_TableViewBanner_Infomration_Content.ToUi()),
					new LimitiationViewModel(
						ViewType.Reports.GetEnumDisplayName(),
						Resources.ReprotsTableView_TableViewBanner_Limitiation_Content.ToUi()))
			};
		}
	}
}
