/*
 * Object-level view model for a scheduled permission in the configuration database. It registers
 * the Details and TemporaryPermissions pages, and gives new items a default window from today to a
 * week later with auto-delete switched on. On Load it hands the loaded object to every page view
 * model that implements ICSObjectPageViewModel.
 */
using System;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Views;
using CloudConnectorAdministration;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Exceptions;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
	public class ScheduledPermissionViewModel : CSObjectViewModel<CentralServer.ScheduledPermission>
	{
		public ScheduledPermissionViewModel() : base(DatabaseType.Configuration)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			// && binds tighter than ||. An existing item always shows the page, but enables it
			// only when both ids are non-zero. A new item is always enabled, but shown only once
			// both ids are set: with ResourceId 5 and RecipientId 0 it is hidden yet enabled.
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TemporaryPermissions)
			{
				IsVisibleDelegate = () => !CsObject.IsNew() || Details?.ResourceId != 0 && Details?.RecipientId != 0,
				IsEnabledDelegate = () => CsObject.IsNew() || Details?.ResourceId != 0 && Details?.RecipientId != 0
			});
		}

		public ScheduledPermissionDetailViewModel Details => (ScheduledPermissionDetailViewModel)PageViewModelInfos[PageViewType.Details]?.ViewModel;

		public ScheduledPermissionPermissionsViewModel TemporaryPermissions => (ScheduledPermissionPermissionsViewModel)PageViewModelInfos[PageViewType.TemporaryPermissions]?.ViewModel;

		protected override CentralServer.ScheduledPermission GetNewItem()
		{
			var cs = base.GetNewItem();
			// DateTime.Today is local midnight, so the default window runs from midnight today to
			// midnight seven days later.
			cs.TimeFrom = Helpers.ConversionHelpers.FromUiToServerTime(DateTime.Today);
			cs.TimeTo = Helpers.ConversionHelpers.FromUiToServerTime(DateTime.Today.AddDays(7));
			cs.AutoDelete = true;
			return cs;
		}

		protected override void Load(CentralServer.ScheduledPermission resource)
		{
			base.Load(resource);
			// Pages receive CsObject as set by base.Load, with a null response. Pages without
			// ICSObjectPageViewModel are skipped.
			foreach (var item in PageViewModelInfos)
			{
				(item.Value.ViewModel as ICSObjectPageViewModel)?.Load(CsObject, null);
			}
		}
	}
}
