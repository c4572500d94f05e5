/*
 * Loads report configurations from the server and adds two dialog actions to the usual create,
 * edit and delete actions: Preview and Test. Both actions need exactly one selected row. Each
 * builds an ExecuteReportViewModel for the selected ReportConfig, starts it, and then shows it in
 * a modal dialog. The result code in the dialog's answer decides whether an information or warning
 * message follows. The whole view is enabled only when the reporter feature is licensed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Report;

using CentralServer;

using Garvanex.Controls.Grids;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.Configuration.Reports
{
	[Id("{EBC7D1FC-8425-4B78-AC96-00D20C6E677B}")]
	public class ReportsTableViewModel : ConfigurationResourceTableViewModel<ReportsTableItem>
	{
		/// <summary>
		/// Preview and Test share this group name, so they sit together among the actions.
		/// </summary>
		private const string ActionGroupTest = "Test";

		public ReportsTableViewModel()
			: base(true, true)
		{
			AddDefaultCreateUserActions(CSObjectTypes.ReportConfig);
			AddDefaultEditAction();
			AddDefaultDeleteAction();

			// Preview is offered only for report types that CheckPreview accepts.
			Actions.Add(new UserAction(ExecuteExecuteReport, CanExecuteExecuteReport)
			{
				Text = Resources.Preview,
				ActionType = UserActionType.Other,
				Group = ActionGroupTest,
				BindingOption = BindingOptions.ExecuteFFSStateSynchron
			});

			Actions.Add(new UserAction(ExecuteTestReport, CanExecuteTestReport)
			{
				Text = Resources.Report_Test,
				ActionType = UserActionType.Other,
				Group = ActionGroupTest,
				BindingOption = BindingOptions.ExecuteFFSStateSynchron
			});

			// Without the ProductReporter feature the view is disabled, although its actions are
			// still registered.
			IsEnabled = Globals.Features.Contains(Feature.ProductReporter);
		}

		protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
		{
			// Folders are requested with the reports, but only ReportConfig entries become rows. A
			// null server answer is passed on as null.
			var serverData = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.ReportConfig, CSObjectTypes.Folder }, cancellationToken);

			if (serverData == null)
			{
				return null;
			}

			var items = new List<ReportsTableItem>();
			var reportConfigMap = serverData.GetReadOnlyEntityMap<ReportConfig>();

			items.AddRange(reportConfigMap.Select(x => new ReportsTableItem(x.Value)));

			// Rows are sorted by item type first, then by title.
			return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
		}

		private bool CanExecuteExecuteReport()
		{
			var items = GetSelectedItems();
			// This needs exactly one selected row whose type can be previewed. With no selection,
			// Count is 0, so First is never reached.
			return items.Count == 1 && CheckPreview(items.First().ReportType);
		}

		private bool CanExecuteTestReport()
		{
			return GetSelectedItems().Count == 1;
		}

		/// <summary>
		/// Only ResourceMap and ViewMap reports return true. Every other report type falls to the
		/// default branch and returns false.
		/// </summary>
		private bool CheckPreview(ReportTypes reportTypes)
		{
			switch (reportTypes)
			{
				case ReportTypes.ResourceMap:
				case ReportTypes.ViewMap:
					break;
				default:
					return false;
			}

			return true;
		}
		
		private void ExecuteExecuteReport()
		{
			var item = GetSelectedItems().FirstOrDefault();

			if (item == null)
			{
				return;
			}

			// The false flag marks a normal run, whereas ExecuteTestReport passes true.
			var reportViewModel = new ExecuteReportViewModel((ReportConfig)item.CsObject, false);
			var dppOrExecute = new ExecuteReportViewDialogViewModel(reportViewModel);

			// Execute is started before the dialog opens, so the dialog shows a report that is
			// already running.
			reportViewModel.Execute();

			ReportDialorResult responseViewModel = (ReportDialorResult)DialogUtils.ShowDialogView(new ExecuteReportView { ViewModel = dppOrExecute });

			// A missing result or result code 0 ends quietly. Any other code shows a warning with
			// the status name and the error message for that code.
			if (responseViewModel.ReportResult == null || responseViewModel.ReportResult.ResultCode == 0)
			{
				return;
			}

			DialogUtils.ShowWarning(
				responseViewModel.ReportResult.Status.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
				CSException.GetErrorMessage(responseViewModel.ReportResult.ResultCode),
				Resources.Dialog_Caption_Error);
		}

		private void ExecuteTestReport()
		{
			var item = GetSelectedItems().FirstOrDefault();

			if (item == null)
			{
				return;
			}

			var model = new ExecuteReportViewModel((ReportConfig)item.CsObject, true);
			var viewModel = new ExecuteReportViewDialogViewModel(model);

			model.Execute();

			ReportDialorResult response = (ReportDialorResult)DialogUtils.ShowDialogView(new ExecuteReportView { ViewModel = viewModel });

			if (response.ReportResult == null)
			{
				return;
			}

			// Unlike a preview, a test always reports its outcome: code 0 gives an information box
			// and any other code gives a warning. Both use the same status and message text.
			if (response.ReportResult.ResultCode == 0)
			{
				DialogUtils.ShowInformation(
					response.ReportResult.Status.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
					CSException.GetErrorMessage(response.ReportResult.ResultCode),
					Resources.Dialog_Caption_Information);
			}
			else
			{
				DialogUtils.ShowWarning(
					response.ReportResult.Status.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
					CSException.GetErrorMessage(response.ReportResult.ResultCode),
					Resources.Dialog_Caption_Error);
			}
		}
	}
}
