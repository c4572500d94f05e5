/*
 * Lists the problems of one GenericStatus. The constructor stores the status and starts a refresh
 * immediately. GetDataAsync turns each non-null problem into a row stamped with the status's
 * single Time and then orders the rows by that time.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Common
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Linq;
    using System.Collections.Generic;

	public sealed class StatusProblemDetailViewModel : BaseTableViewModel<StatusProblemGridItem>
	{
		private readonly CentralServer.GenericStatus _genericStatus;

		public StatusProblemDetailViewModel(CentralServer.GenericStatus genericStatus)
		{
			this._genericStatus = genericStatus;
			// The refresh is not awaited, so the constructor returns before the rows exist.
			RefreshAsync(CancellationToken.None);
		}

		public string Caption { get; set; }

		/// <inheritdoc />
		protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options,
			CancellationToken cancellationToken)
		{
			List<StatusProblemGridItem> statusProblemGridItems = new List<StatusProblemGridItem>();

			// A null status or a null problem list produces an empty table.
			if (_genericStatus?.Problems == null)
			{
				return await Task.FromResult(new GetDataResponse(statusProblemGridItems));
			}

			foreach (var statusProblem in _genericStatus.Problems)
			{
				// Null entries in the problem list are skipped, not turned into rows.
				if (statusProblem != null)
				{
					var o = new StatusProblemGridItem(_genericStatus.Time, statusProblem);
					statusProblemGridItems.Add(o);
				}
			}

			// Every row carries the same Time, and OrderBy is stable, so the problems stay in
			// their source order.
			statusProblemGridItems = statusProblemGridItems.OrderBy(x => x.Time).ToList();
			var response = new GetDataResponse(statusProblemGridItems);
			return response;
		}
	}
}
