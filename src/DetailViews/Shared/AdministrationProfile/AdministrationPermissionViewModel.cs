/*
 * Wraps one permission enum value as a bindable row. The constructor puts the row in the
 * administration or client category according to the runtime enum type. IsSet tracks whether the
 * permission is granted, and Update refreshes whether the permission is inherited and which
 * distinct ids it is inherited from.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Linq;

	using Csc.Infrastructure.Bindings;
	using Garvanex.Shell.Properties;

	public class AdministrationPermissionViewModel : CommandViewModel
	{
		private readonly CategoryEnum _category;

		private readonly Enum _permission;

		private bool _isSet;

		public bool IsEditable { get; set; } = true;

		public AdministrationPermissionViewModel(Enum permission)
		{
			RaiseEmptyPropertyChanged = false;

			_permission = permission;

			// Any other enum type leaves _category at None, so the row is grouped under the None
			// category.
			if (Permission.GetType() == typeof(CentralServer.AdminPermissions)) {
				_category = CategoryEnum.Administration;
				return;
			}

			if (Permission.GetType() == typeof(CentralServer.GlobalUserPermissions)) {
				_category = CategoryEnum.Client;
				return;
			}
		}

		public Enum Permission => _permission;

		[NotifyPropertyChanged(false)]
		public bool IsSet
		{
			get
			{
				return _isSet;
			}

			set
			{
				SetField2(ref _isSet, value);
			}
		}

		public IList<Int32> InheritedFrom { get; private set; }

		public object Category => _category;

		public bool IsInherited { get; private set; }

		public void Update(InheritedPermissions inheritedPermissions)
		{
			// Update must run before IsInherited or InheritedFrom are read. Until then IsInherited
			// is false and InheritedFrom is null.
			IsInherited = inheritedPermissions.ContainsKey(Permission);
			InheritedFrom = GetInheritedFrom(inheritedPermissions).ToList();
		}

		private IEnumerable<Int32> GetInheritedFrom(InheritedPermissions inheritedPermissions)
		{
			var relations = inheritedPermissions.GetRelations(Permission);
			if (relations == null)
				yield break;

			// The relations are flattened two levels deep and deduplicated, so an id reached
			// through several relations is listed once. For example, inner lists [3, 5] and [5, 7]
			// yield 3, 5, 7.
			foreach (var id in relations.Values.SelectMany(x => x.Values).SelectMany(x => x).Distinct())
			{
				yield return id;
			}
		}

		private enum CategoryEnum
		{
			None,

			[Display(ResourceType = typeof(Resources), Name = "Category_Administration_Console_permissions")]
			Administration,

			[Display(ResourceType = typeof(Resources), Name = "Category_Client_Client_permissions")]
			Client,
		}
	}
}
