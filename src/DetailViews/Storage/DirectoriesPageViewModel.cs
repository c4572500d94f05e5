/*
 * Coordinates a storage page's directory list: the table sub-model holds the editable rows, the
 * editor sub-model edits the current row, and the parent StorageViewModel owns the persisted list.
 * Selection changes and cancels point the editor at the current row, saves insert new rows, list
 * changes renumber priorities, and Save copies the rows back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data.Localization;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Server;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	using ServerStorage = CentralServer.ServerStorage;

	[View(typeof(DirectoriesPageView))]
	public class DirectoriesPageViewModel : PageViewModel
	{
		#region 'Ctor'

		public DirectoriesPageViewModel(StorageViewModel parent)
		{
			Parent = parent;
			EditorViewModel = new DirectoryEditorViewModel(this);
			TableViewModel = new DirectoriesTableViewModel(this);

			TableViewModel.CurrentChanged += DirectoriesTableViewModelCurrentChanged;
			TableViewModel.Items.ListChanged += Items_ListChanged;
			EditorViewModel.Saved += DirectoryEditorViewModel_Saved;
			EditorViewModel.Cancelled += DirectoryEditorViewModel_Cancelled;

			Parent.StoragesChanged += ServerStorages_ListChanged;

			RegisterSubModel("TableViewModel", TableViewModel);
		}

		#endregion

		#region Properties

		public string DefaultPath { get; set; }

		public DirectoryEditorViewModel EditorViewModel { get; private set; }

		public StorageViewModel Parent { get; private set; }

		[TrackChanges(TrackChangesDetectionOptions.Reset)]
		public DirectoriesTableViewModel TableViewModel { get; private set; }

		#endregion

		#region Methods

		private bool GetIsListChanged()
		{
			var current = TableViewModel.Items.Select(x => x.DirectoryData.Directory);
			return !(Parent.Directories.Select(x => x.Directory).SequenceEqual(current, EqualityComparer.Default.GetComparer<StorageDirectory>()));
		}

		public override void Load()
		{
			DefaultPath = Parent.Connection.DataManager.Do(x => x.GetDefaultRecordingPath());
			TableViewModel.Load(Parent.Connection, Parent.Server, Parent.Directories);
		}

		public override void Save()
		{
			// Rebuilds the parent list from scratch in table order, skipping rows whose Directory
			// is null.
			Parent.Directories.Clear();
			foreach (var storageDirectory in TableViewModel.Items)
			{
				if (storageDirectory.Directory != null)
					Parent.Directories.Add(storageDirectory.DirectoryData);
			}
		}

		private void DirectoriesTableViewModelCurrentChanged(object sender, EventArgs e)
		{
			EditorViewModel.TableItem = TableViewModel.Current;
		}

		private void DirectoryEditorViewModel_Cancelled(object sender, DirectoryEditorViewModel.EditItemEventArgs e)
		{
			EditorViewModel.TableItem = TableViewModel.Current;
		}

		private void DirectoryEditorViewModel_Saved(object sender, DirectoryEditorViewModel.EditItemEventArgs e)
		{
			// A new item goes right after the current row: with Current at index 2 it goes to
			// index 3, and with no current row -1 becomes 0, so it goes first. Insert raises
			// ListChanged, which renumbers priorities, before the item is marked not new and
			// selected.
			if (e.Item.IsNew)
			{
				var currentIndex = TableViewModel.Current != null ? TableViewModel.Items.IndexOf(TableViewModel.Current) : -1;
				TableViewModel.Items.Insert(++currentIndex, e.Item);
				e.Item.IsNew = false;
				TableViewModel.Current = e.Item;
			}
			// ResetBindings also refreshes edits to existing rows, and its Reset notification runs
			// the renumbering again.
			TableViewModel.Items.ResetBindings();
		}

		/// <summary>
		/// Priorities are 1-based in list order and are recomputed on every list change; for
		/// example, three rows get 1, 2 and 3.
		/// </summary>
		private void Items_ListChanged(object sender, ListChangedEventArgs e)
		{
			var i = 0;
			foreach (var item in TableViewModel.Items)
				item.Directory.PriorityIndex = ++i;

			Update();
		}

		private void ServerStorages_ListChanged(object sender, EventArgs e)
		{
			// Any row whose StorageId is no longer in the ServerStorage cache is set to 0, and
			// rows already at 0 are skipped.
			foreach (var item in TableViewModel.Items)
			{
				if (item.Directory.StorageId != 0 && !Globals.CurrentSession.DataReader.GetCache<ServerStorage>().Any(x => x.Key == (item.Directory.StorageId)))
					item.Directory.StorageId = 0;
			}
		}

		#endregion
	}
}
