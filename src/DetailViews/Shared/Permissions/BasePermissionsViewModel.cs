/*
 * Base view model for a permissions page. It shows a grid of permission rows for a chosen resource
 * and reports, for each permission, whether it is selected or inherited. Derived classes supply
 * the map factory, the permission definitions, the resources and the bindings. Setting Resource or
 * SelectedResource rebuilds the grid. Edits change CurrentPermissionMap, and that map is compared
 * with OriginalPermissionMap to detect unsaved changes. Initialize must run before any map is read
 * or edited, because both maps are created there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
	public abstract class BasePermissionsViewModel
		: GarvanexPageViewModel, IPermissionsViewModel
	{
		protected BasePermissionsViewModel()
		{
			// The handler consumes the PendingUpdate flags that SetIsSelected sets, so it is
			// attached before any edit can happen.
			Updating += PermissionsViewModel_Updating;

			InheritedPermissionsMap = new InheritedPermissionsMap();
		}

		public abstract bool SupportsPermissionInheritance { get; }

		public BindingList < IResource > Resources { get; } =
			new BindingList < IResource > ();

		public BindingList < PermissionGridItem > PermissionGridItems { get; } =
			new BindingList < PermissionGridItem > ();

		[UsedImplicitly]
		[TrackChanges( DefaultValue = false )]
		[NotifyPropertyChanged( false )]
		public bool IsPermissionsChanged
		{
			// Before Initialize the map is null, so the comparison yields null and the property
			// reads false. After Initialize it is true only when the two maps differ as sequences.
			get { return CurrentPermissionMap?.SequenceEqual( OriginalPermissionMap ) == false; }
		}

		protected InheritedPermissionsMap InheritedPermissionsMap { get; }

		public IResource Resource
		{
			get { return _resource; }
			set
			{
				if ( Equals( _resource, value ) )
					return;

				_resource = value;
				RefreshPermissionGridItems();
			}
		}

		public virtual IResource SelectedResource
		{
			get { return _selectedResource; }
			set
			{
				if ( Equals( _selectedResource, value ) )
					return;

				_selectedResource = value;
				RefreshPermissionGridItems();
			}
		}

		public bool GetIsSelected( PermissionBinding permission )
		{
			return CurrentPermissionMap.ContainsPermission( permission );
		}

		public bool GetIsInherited( PermissionBinding permission )
	    {
	        // An entry under key 0 in the inherited map makes every permission count as inherited.
	        // Otherwise the permission itself must be in the map.
	        return SupportsPermissionInheritance &&
	               ( InheritedPermissionsMap.ContainsKey( 0 ) ||
	                 InheritedPermissionsMap.ContainsPermission( permission ) );
	    }

		public void SetIsSelected( PermissionBinding permission, bool selected )
		{
			bool changed;

			if ( selected )
			{
				// AddPermission and RemovePermission report whether the map actually changed.
				// Re-selecting a selected permission, or clearing a cleared one, stops here
				// without raising any update.
				changed = CurrentPermissionMap.AddPermission( permission );
			}
			else
			{
				changed = CurrentPermissionMap.RemovePermission( permission );
			}

			if ( !changed )
				return;

			PendingUpdate |= UpdateOperationKind.ResourcesUpdate;

			Update();
		}

		/// <summary>
		/// Lazily yields resource ids in two groups: first the ids recorded for AdminPermission,
		/// then those recorded for the permission itself. Distinct applies within each group only,
		/// so an id found in both groups is yielded twice. Nothing is yielded when inheritance is
		/// not supported.
		/// </summary>
		public IEnumerable < int > GetInheritedFrom( PermissionBinding permission )
		{
			if ( !SupportsPermissionInheritance )
				yield break;

			var relations = InheritedPermissionsMap.GetRelations( AdminPermission );

			if ( relations != null )
			{
				// Relations nest two levels of dictionaries over id collections, and the two
				// SelectMany calls flatten them into one stream of ids.
				foreach ( var resourceId in relations.Values.SelectMany( x => x.Values ).SelectMany( x => x ).Distinct () )
				{
					yield return resourceId;
				}
			}

			var permissionRelations = InheritedPermissionsMap.GetRelations( permission );

			if ( permissionRelations == null )
				yield break;

			foreach ( var resourceId in permissionRelations.Values.SelectMany( x => x.Values ).SelectMany( x => x ).Distinct () )
			{
				yield return resourceId;
			}
		}

		public bool GetIsSelected( IResource resource )
		{
			return CurrentPermissionMap.ContainsKey( resource.Id );
		}

		public bool GetIsInherited( IResource resource )
		{
			return SupportsPermissionInheritance
			       && ( InheritedPermissionsMap.ContainsKey( 0 ) ||
			            InheritedPermissionsMap.ContainsKey( resource.Id ) );
		}

		[Flags]
		protected enum UpdateOperationKind
		{
			None = 0x0,              

			InheritedPermissionsUpdate = 0x1,

			ResourcesUpdate = 0x2,
		}

		public event EventHandler ResourcesUpdated;

		protected abstract PermissionMap CreatePermissionMap();

		protected abstract IList < PermissionDefinition > 
			GetPermissionDefinitions ( IResource resource );

		protected abstract IReadOnlyCollection < IResource > GetResources();

		protected abstract PermissionBinding GetUserPermission(
			IResource resource, UserPermissions userPermission );

		public override void FillObjectRequest( ObjectRequestEx request )
		{
			request.RequestObjectType( CSObjectTypes.Resource );
		}

		public override void Initialize()
		{
			base.Initialize();

			CurrentPermissionMap = CreatePermissionMap();

			OriginalPermissionMap = CreatePermissionMap();
		}

		/// <summary>
		/// Rebuilds the grid rows for SelectedResource. If either Resource or SelectedResource is
		/// null, the grid is cleared.
		/// </summary>
		public void RefreshPermissionGridItems()
		{
			using ( new UpdateManager( this ) )
			{
				var permissionGridItems = new List < PermissionGridItem > ();

				if ( SelectedResource != null && Resource != null )
				{
					var permissionDefinitions =
						GetPermissionDefinitions ( SelectedResource );

					var knownPermissions =
						permissionDefinitions.Select( x => x.Permission ).ToList();

					var used = new HashSet < UserPermissions > ();
					var sort = 0;

					// Each pass places every remaining definition whose DependsOn entries were all
					// placed in earlier passes. Example: A has no dependencies, B depends on A and
					// C depends on B. Pass one places only A, since used is updated after the
					// pass. Pass two places B, and pass three places C.
					while ( true )
					{
						var processed = new List < PermissionDefinition > ();

						foreach ( var permissionDefinition in permissionDefinitions )
						{
							if ( permissionDefinition.DependsOn != null )
							{
								if ( permissionDefinition.DependsOn.Any(
									 x => !used.Contains ( x ) ) )
								{
									continue;
								}
							}

							var permission = GetUserPermission (
								SelectedResource, permissionDefinition.Permission );

							// A definition without dependencies gets one top-level row. A
							// definition with dependencies gets a child row under every existing
							// row of each permission it depends on, so two parent rows give two
							// child rows.
							if ( permissionDefinition.DependsOn == null ||
								 permissionDefinition.DependsOn.Count == 0 )
							{
								var item = new PermissionGridItem( this, permission, ++sort );

								permissionGridItems.Add( item );
							}
							else
							{
								foreach ( var parentPermissionDefinition
									in permissionDefinition.DependsOn )
								{
									var adminPermissionGridItems = permissionGridItems.Where(
										x => x.PermissionBinding.Permission ==
											 parentPermissionDefinition ).ToList();

									foreach ( var adminPermissionGridItem
										in adminPermissionGridItems )
									{
										var item = new PermissionGridItem(
											this, permission, ++sort, adminPermissionGridItem );

										permissionGridItems.Add( item );
									}
								}
							}

							processed.Add( permissionDefinition );
						}

						foreach ( var permissionDefinition in processed )
						{
							permissionDefinitions.Remove ( permissionDefinition );

							used.Add ( permissionDefinition.Permission );
						}

						if ( permissionDefinitions.Count != 0 )
						{
							// If a pass placed nothing, the remaining definitions can never be
							// satisfied, for example because of a cycle or a dependency with no
							// definition. They are added as top-level rows so the loop ends.
							if ( processed.Count != 0 )
								continue;

							foreach ( var permissionDefinition in permissionDefinitions )
							{
								var permission = GetUserPermission (
									SelectedResource, permissionDefinition.Permission );

								var item = new PermissionGridItem( this, permission, ++sort );

								permissionGridItems.Add( item );
							}
						}

						break;
					}

					// Selected permissions that no definition describes still get a top-level row.
					var selectedPermissions = GetSelectedUserPermissions (SelectedResource);

					foreach ( var selectedPermissionBinding in selectedPermissions )
					{
						if ( knownPermissions.Contains (
							selectedPermissionBinding.Permission ) )
						{
							continue;
						}

						var item = new PermissionGridItem(
							this, selectedPermissionBinding, ++sort );

						permissionGridItems.Add( item );
					}
				}

				// The sort counter records creation order, the comparer sets the final order, and
				// the bound list is then replaced in one reset.
				permissionGridItems.Sort( PermissionGridItem.Comparer );

				Csc.Infrastructure.Bindings.Helpers.Reset ( PermissionGridItems, permissionGridItems );

				Update();
			}
		}

		/// <summary>
		/// Returns the resource's set from the current map. If the resource has no set, returns a
		/// new empty set that is not stored in the map.
		/// </summary>
		protected ISet < PermissionBinding > GetSelectedUserPermissions(
			IResource resource )
		{
			ISet < PermissionBinding > permissions;
			if ( !CurrentPermissionMap.TryGetValue ( resource.Id, out permissions ) )
			{
				permissions = new HashSet < PermissionBinding > ();
			}
			return permissions;
		}

		protected virtual void OnResourcesUpdated()
		{
			ResourcesUpdated?.Invoke ( this, EventArgs.Empty );
		}

		private void PermissionsViewModel_Updating( object sender, EventArgs e )
		{
			// Both flags are cleared together, so one ResourcesUpdated event is raised no matter
			// how many flags were pending.
			if ( PendingUpdate.HasFlag( UpdateOperationKind.InheritedPermissionsUpdate ) ||
				 PendingUpdate.HasFlag( UpdateOperationKind.ResourcesUpdate ) )
			{
				PendingUpdate &= ~UpdateOperationKind.InheritedPermissionsUpdate;
				PendingUpdate &= ~UpdateOperationKind.ResourcesUpdate;

				OnResourcesUpdated();
			}
		}

		/// <summary>
		/// Used only as a lookup key in GetInheritedFrom, and its relations are reported for every
		/// permission.
		/// </summary>
		private static readonly PermissionBinding
			AdminPermission = new PermissionBinding(
				0, 0, UserPermissions.All );

		private IResource _resource;

		private IResource _selectedResource;

		protected PermissionMap CurrentPermissionMap;

		protected PermissionMap OriginalPermissionMap;

		protected UpdateOperationKind PendingUpdate;
	}
}
