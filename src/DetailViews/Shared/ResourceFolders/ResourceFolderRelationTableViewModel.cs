/*
 * Grid of resource–folder relation rows, with create and delete commands acting for its parent
 * ResourceFolderRelationViewModel. Create asks for the missing folder and/or resource according to
 * the parent's EditMode, then hands the new row to the parent's editor rather than to the grid.
 * Delete removes the selected rows inside the parent's UpdateMonitor scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common.Folders;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
	public class ResourceFolderRelationTableViewModel : GridViewModel<ResourceFolderRelationTableItem>
	{
		public ResourceFolderRelationTableViewModel( ResourceFolderRelationViewModel parent )
			: base( null )
		{
			Parent = parent;
			DeleteCommand = new HardCommand( ExecuteDeleteCommand, CanExecuteDeleteCommand );
			CreateCommand = new HardCommand( ExecuteCreateCommand, CanExecuteCreateCommand );
		}

		public ICommand CreateCommand { get; private set; }

		public ICommand DeleteCommand { get; private set; }

		public ResourceFolderRelationViewModel Parent { get; private set; }

		private bool CanExecuteCreateCommand()
		{
			return true;
		}

		private bool CanExecuteDeleteCommand()
		{
			return GetSelectedItems().Any();
		}

		/// <summary>
		/// Decremented for each created row, giving temporary ids -1, -2, and so on to rows that
		/// are not yet saved.
		/// </summary>
		private int _lastId;

		private void ExecuteCreateCommand()
		{
			int folderId;
			int resourceId;

			switch ( Parent.EditMode )
			{
				case ResourceFolderRelationEditMode.Undefined:
				{
					folderId = 0;
					// Folders already in the grid are excluded from the choice, and cancelling the
					// dialog creates nothing.
					if ( !FolderHelper.SelectFolder( ref folderId, new HashSet<int>( Items.Select( x => x.FolderId ) ) ) )
						return;

					resourceId = 0;
					if ( !Common.Utils.SelectLinkableResource( ref resourceId, new HashSet<int>( Items.Select( x => x.ResourceId ) ) ) )
						return;
				}
				break;

				case ResourceFolderRelationEditMode.Resource:
				{
					folderId = 0;
					if ( !FolderHelper.SelectFolder( ref folderId, new HashSet<int>( Items.Select( x => x.FolderId ) ) ) )
						return;

					// In Resource mode the parent fixes the resource and only the folder is
					// chosen; Folder mode is the mirror case.
					resourceId = Parent.ResourceId;
				}
				break;

				case ResourceFolderRelationEditMode.Folder:
				{
					folderId = Parent.FolderId;

					resourceId = 0;
					if ( !Common.Utils.SelectLinkableResource( ref resourceId, new HashSet<int>( Items.Select( x => x.ResourceId ) ) ) )
						return;
				}
				break;

				default:
					throw new ArgumentOutOfRangeException();
			}

			var item = new ResourceFolderRelationTableItem
			{
				IsNew = true,
				FolderId = folderId,
				ResourceId = resourceId,
				Id = --_lastId,
			};
			// The row stays out of Items until the parent's Saved handler adds it.
			Parent.EditorViewModel.Items = new[] { item };
			Parent.EditorViewModel.Activate();
		}

		private void ExecuteDeleteCommand()
		{
			// The selection is copied before removing, because each removal changes Items.
			var selectedItems = GetSelectedItems().ToList();

			// Each removal raises a list change that updates the parent's change state, and the
			// editor is refreshed once when the scope is released.
			using ( Parent.UpdateMonitor.Use() )
			{
				foreach ( var item in selectedItems )
				{
					Items.Remove( item );
				}
			}
		}
	}
}
