/*
 * Turns a set of cyber-security tree items into report grid rows. SetItems replaces the source and
 * starts a refresh, which calls GetDataAsync on the thread pool. There each selected item with
 * warnings yields one row per warning, and the rows are returned already sorted.
 */
namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
	using Csc.Data.CyberSecurity;
	using Csc.Infrastructure.Utililities;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Views.TableViews;
	using Csc.Infrastructure.Extensions;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	public class CyberSecurityReportDetailViewModel : BaseTableViewModel<CyberSecurityReportGridItem>
	{
		private IEnumerable<CyberSecurityTreeItem> _sourceItems;

		public CyberSecurityReportDetailViewModel(IEnumerable<CyberSecurityTreeItem> items)
		{
			SetItems(items);
			Actions.Add(CreateExportToCsvAction());
		}

		public void SetItems(IEnumerable<CyberSecurityTreeItem> items)
		{
			_sourceItems = items;
			// The refresh is started without being awaited, so the rows are rebuilt later from
			// whatever _sourceItems holds at that point.
			RefreshAsync();
		}

		protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
		{
			await ContextSwitcher.SwitchToThreadPool();

			var gridItems = new List<CyberSecurityReportGridItem>();

			// Items with no Item, not selected, or with a null or empty warning list are skipped;
			// an item with two warnings gives two rows.
			foreach (var item in _sourceItems.Where(x => x.Item != null && x.IsSelected && x.CyberSecurityWarnings?.Count > 0))
			{
				foreach (var warning in item.CyberSecurityWarnings)
				{
					var gridItem = new CyberSecurityReportGridItem(warning, item);
					gridItems.Add(gridItem);
				}
			}

			// Sorts by SourceType, then Source, then Problem, and marks the result as sorted; rows
			// without a related object have SourceType -1 and come first.
			return await Task.FromResult(new GetDataResponse(gridItems.OrderBy(x => x.SourceType).ThenBy(x => x.Source).ThenBy(x => x.Problem).ToList()) { IsSorted = true });
		}
	}
}
