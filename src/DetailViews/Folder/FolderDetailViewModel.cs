/*
 * Holds a folder's editable title and parent folder id, copied from a CentralServer.Folder in Load
 * and written back in Save. A validation rule rejects an empty or whitespace-only title. The
 * parent is chosen through SelectParentFolderIdCommand, which opens a folder picker. For an
 * existing folder, the picker leaves out the folder itself and all of its descendants. Load must
 * run before the command is queried or executed, because both of its handlers read _resource.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.Folders;
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
	public class FolderDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		ICSObject _resource;

		string _title;

		public FolderDetailViewModel()
		{
			SelectParentFolderIdCommand = new HardCommand(ExecuteSelectParentFolderIdCommand, CanExecuteSelectParentFolderIdCommand);
			// Title passes only when it has at least one non-whitespace character, so null, an
			// empty string and "   " all fail with the resource message.
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
		}

		[TrackChanges, NotifyPropertyChanged(false)]
		public bool IsNew { get; private set; }

		[TrackChanges, NotifyPropertyChanged(false)]
		public int FolderId { get; private set; }

		public ICommand SelectParentFolderIdCommand { get; }

		public void Load(ICSObject resource, ObjectResult response)
        {
			_resource = resource;
			var folder = (CentralServer.Folder)_resource;

			Title = folder.Title;
			FolderId = folder.FolderId;

			IsNew = _resource.IsNew();
			// IsSystem drives the view's read-only title and hidden parent picker, and it is set
			// here only.
			IsSystem = _resource.IsSystemObject;

			ResetChanges();
            UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var folder = (CentralServer.Folder)resource;

			folder.Title = Title;
			// Only Title and FolderId are written back, and IsNew and IsSystem stay as loaded.
			folder.FolderId = FolderId;
		}

		[TrackChanges, NotifyPropertyChanged(false)]
		public string Title
		{
			get => _title;
			set => SetField2(ref _title, value);
		}

		private bool CanExecuteSelectParentFolderIdCommand()
		{
			// The built-in system folder can never be given a new parent, but every other folder
			// can.
			return _resource.Id != BuiltInResources.SystemFolderId;
		}

		[NotifyPropertyChanged(false)]
		public bool IsSystem { get; private set; }

		private void ExecuteSelectParentFolderIdCommand()
		{

			var folders = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Folder>().Values.ToList();
			int folderId = FolderId;

			// For example, when editing folder 5 whose descendants are 7 and 9, the restricted set
			// is {5, 7, 9}. The picker then offers only other folders, so the result can never
			// place a folder under itself. A new folder excludes nothing.
			var restricted = new HashSet<int>();
			if (!IsNew)
			{
				restricted.Add(_resource.Id);
				foreach (var id in FolderHelper.GetDescendants(_resource.Id, folders))
					restricted.Add(id);
			}

			// folderId starts as the current parent, and FolderId changes only when SelectFolder
			// returns true.
			if (FolderHelper.SelectFolder(ref folderId, folders.Where(x => !restricted.Contains(x.Id))))
			{
				FolderId = folderId;
				Update();
			}

		}
	}
}
