/*
 * Tracks the resource–folder relations of one resource or folder, shown as a table with a side
 * editor. Load sets a baseline list and the table rows from a server response. Each list change in
 * the table rebuilds the current relations and sets IsListChanged when they differ from the
 * baseline. Editor saves and selection changes run inside UpdateMonitor, so the editor is
 * re-pointed at the table selection once, when the monitor is released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
	public class ResourceFolderRelationViewModel : ChangeableViewModel
	{
		private readonly EqualityComparer _comparer = new EqualityComparer();

		private IResource _resource;

		/// <summary>
		/// Shared with the table's delete command. Its Released event drives UpdateMonitorReleased.
		/// </summary>
		public readonly SimpleMonitor UpdateMonitor = new SimpleMonitor();

		private List<ResourceFolderRelation> _currentRelations = new List<ResourceFolderRelation>();

		private List<ResourceFolderRelation> _relations = new List<ResourceFolderRelation>();

		public ResourceFolderRelationViewModel( ResourceFolderRelationEditMode editMode )
		{
			EditMode = editMode;

			EditorViewModel = new ResourceFolderRelationEditorViewModel( this );

			TableViewModel = new ResourceFolderRelationTableViewModel( this );
			TableViewModel.SelectedItemsChanged += OnTableViewModelSelectedItemsChanged;
			TableViewModel.Items.ListChanged += OnItemsListChanged;

			EditorViewModel.Saved += OnEditorViewModelSaved;
			EditorViewModel.Cancelled += OnEditorViewModelCancelled;

			UpdateMonitor.Released += UpdateMonitorReleased;
		}

		[NotifyPropertyChanged( false )]
		public ResourceFolderRelationEditMode EditMode { get; private set; }

		[NotifyPropertyChanged( false )]
		[TrackChanges]
		public int FolderId { get; set; }

		[NotifyPropertyChanged( false )]
		[TrackChanges]
		public int ResourceId { get; set; }

		[TrackChanges]
		public bool IsListChanged { get; private set; }

		public ResourceFolderRelationEditorViewModel EditorViewModel { get; private set; }

		public ResourceFolderRelationTableViewModel TableViewModel { get; private set; }

		public void Load( ICSObject resource, ObjectResult response )
		{
			_resource = (IResource)resource;

			var list = response?.GetCsObjects<ResourceFolderRelation> ().ToList()
			           ?? new List<ResourceFolderRelation>();

			_relations = list;
			_currentRelations = list.Select( x => x.CloneEx() ).ToList();

			var rows = list.Select( resourceFolderRelation => new ResourceFolderRelationTableItem( resourceFolderRelation ) ).ToList();

			var sorting = Globals.CurrentSession.DataReader.GetLookupData( default( DatabaseType ) ).GetDefaultResourceSortOrder();

			switch ( EditMode )
			{
				case ResourceFolderRelationEditMode.Resource:
				{
					rows.SortByDictionary( x => x.FolderId, sorting );
				}
				break;

				case ResourceFolderRelationEditMode.Folder:
				{
					rows.SortByDictionary( x => x.ResourceId, sorting );
				}
				break;

				default:
				{
					rows.SortByDictionary( x => x.ResourceId, sorting );
					// In Undefined mode the rows are first sorted by ResourceId and then by
					// FolderId. OrderBy is stable, so the result is ordered by folder, and by
					// resource within each folder.
					rows = rows.OrderBy( x => x.FolderId, Comparer<int>.Create( CsObjectHelpers.GetComparisonByDictionary<int>( x => x, sorting ) ) ).ToList();
				}
				break;
			}

			// The baseline follows the sorted row order so it lines up with the grid rows.
			_relations = rows.Select( x => x.CreateResourceFolderRelation() ).ToList();

			Csc.Infrastructure.Bindings.Helpers.Reset( TableViewModel.Items, rows );

			// Cleared after the rows are replaced, so a freshly loaded list counts as unchanged.
			IsListChanged = false;
			ResetChanges();

			UpdateState();
		}

		private void OnEditorViewModelCancelled( object sender, ResourceFolderRelationEditorViewModel.EditItemEventArgs e )
		{
			// Reverts the editor to the current selection. A cancelled new row was never added to
			// the table, so it is simply dropped.
			EditorViewModel.Items = TableViewModel.GetSelectedItems().ToList();
		}

		private void OnEditorViewModelSaved( object sender, ResourceFolderRelationEditorViewModel.EditItemEventArgs e )
		{
			using ( UpdateMonitor.Use() )
			{
				foreach ( var item in e.Items )
				{
					// Only new rows are added. Edited existing rows are already in the list, and
					// ResetBindings refreshes them.
					if ( item.IsNew )
					{
						TableViewModel.Items.Add( item );
						item.IsNew = false;
					}
				}

				TableViewModel.Items.ResetBindings();
				TableViewModel.SetSelectedItems( e.Items );
			}
		}

		private void OnItemsListChanged( object sender, ListChangedEventArgs e )
		{
			_currentRelations = TableViewModel.Items.Select( x => x.CreateResourceFolderRelation() ).ToList();
			// Compared in order, so reordering rows also counts as a change.
			IsListChanged = !_currentRelations.SequenceEqual( _relations, _comparer.GetComparer<ResourceFolderRelation> () );

			Update();
		}

		private void OnTableViewModelSelectedItemsChanged( object sender, EventArgs e )
		{
			// An empty scope: entering and releasing the monitor lets the Released handler sync
			// the editor with the new selection.
			using ( UpdateMonitor.Use() )
			{
			}
		}

		private void UpdateMonitorReleased( object sender, EventArgs e )
		{
			EditorViewModel.Items = TableViewModel.GetSelectedItems().ToList();
		}
	}
}
