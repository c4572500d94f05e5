/*
 * Keeps page infos keyed and ordered by PageViewType. It raises PageLoadableChanged whenever a
 * registered page's IsLoadable property changes.
 */
namespace Garvanex.Shell.Views.DetailViews
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Linq;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Extensions;

	public class PageViewModelInfos : SortedDictionary<PageViewType, PageViewModelInfo>
	{
		public event EventHandler<PageViewModelInfoEventArgs> PageLoadableChanged;

		public void Register(PageViewModelInfo page)
		{
			// A second info for the same page type throws, so each type appears at most once.
			if (ContainsKey(page.PageViewType))
			{
				throw new InvalidOperationException(string.Format("PageViewType already registered {0}", page.PageViewType));
			}

			// A page whose enum value carries a restriction the current user fails is skipped
			// without error, so callers must tolerate its absence.
			if (page.PageViewType
					.GetEnumAttributes<RestrictionAttribute>()
					.Any(x => x.Restriction != null && !x.Restriction.CheckAccess()))
			{
				return;
			}

			Add(page.PageViewType, page);

			// Only added pages are observed; skipped pages never raise events.
			page.PropertyChanged += Page_PropertyChanged;
		}

		protected virtual void OnPageLoadableChanged(PageViewModelInfoEventArgs e)
		{
			PageLoadableChanged?.Invoke(this, e);
		}

		private void Page_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(PageViewModelInfo.IsLoadable))
			{
				var page = (PageViewModelInfo)sender;

				OnPageLoadableChanged(new PageViewModelInfoEventArgs(page));
			}
		}
	}

	public class PageViewModelInfoEventArgs : EventArgs
	{
		public PageViewModelInfoEventArgs(PageViewModelInfo info)
		{
			PageViewModelInfo = info;
		}

		public PageViewModelInfo PageViewModelInfo { get; }
	}
}
