/*
 * Supplies folder commands for resource tables and maps each resource type to the view that shows
 * it. The constructor registers move-to-folder and, when links are allowed, link and unlink
 * actions, but only when the folder filter is available and the folders feature is on. The enable
 * and disable actions are added in every case. Each folder command's enable check needs folders
 * allowed in the current session, an available folder filter and a non-empty selection. The
 * execute handlers ask the user for folders in FolderHelper dialogs, build an UpdateRequest, send
 * it through Utils.UpdateObjects and refresh the table only when the result is non-null with
 * ErrorCode zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Folders;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews
{
    public abstract class ConfigurationResourceTableViewModel<T> : ResourceTableViewModel<T>
        where T: class, IResourceTableItem
    {
        /// <summary>
        /// isFolderFilterAvailable goes to the base and is read back through
        /// IsFolderFilterAvailable. allowLinks only gates the link and unlink actions;
        /// move-to-folder is added whenever the outer condition holds.
        /// </summary>
        protected ConfigurationResourceTableViewModel(bool isFolderFilterAvailable = true, bool allowLinks = true) : base(isFolderFilterAvailable)
        {
            if (IsFolderFilterAvailable && Globals.Features.Contains(Feature.FOLDERS))
            {
                // The feature check inside AddMoveToFolderAction repeats the one above, so here it
                // always adds the action and its return value is not needed.
                AddMoveToFolderAction();
                if (allowLinks)
                {
                    // Link and unlink combine the single and multiple selection binding flags,
                    // while move-to-folder binds with single selection only.
                    Actions.Add(new UserAction(ExecuteLinkFolderCommand, CanExecuteLinkFolderCommand)
                    {
                        Text = Resources.ConfigurationResourceTableViewModel_LinkFolder,
                        ActionType = UserActionType.Folders,
                        IsDefault = false, 
                        BindingOption = BindingOptions.RequiresSingleSelection | BindingOptions.RequiresMultipleSelection,
                        Group = "Folder"            
                    });               
                }
                if (allowLinks)
                {
                    Actions.Add(new UserAction(ExecuteClearFolderLinksCommand, CanExecuteClearFolderLinksCommand)
                    {
                        Text = Resources.ConfigurationResourceTableViewModel_UnlinkFolder, 
                        ActionType = UserActionType.Folders, 
                        IsDefault = false, 
                        BindingOption = BindingOptions.RequiresSingleSelection|BindingOptions.RequiresMultipleSelection, 
                        Group = "Folder"
                    });
                }
            }

            // Runs outside the folder condition, so tables without folder support still get these
            // actions.
            AddDefaultEnableableActions();
        }

        /// <summary>
        /// Derived classes can call this themselves. It returns false without adding anything when
        /// the folders feature is off, and it marks move-to-folder as the default action.
        /// </summary>
        protected bool AddMoveToFolderAction()
        {
            if (!Globals.Features.Contains(Feature.FOLDERS))
            {
                return false;
            }

            Actions.Add(new UserAction(ExecuteMoveToFolderCommand, CanExecuteMoveToFolderCommand)
            {
                Text = Resources.ConfigurationResourceTableViewModel_MoveToFolder,
                ActionType = UserActionType.Folders, 
                IsDefault = true, 
                BindingOption = BindingOptions.RequiresSingleSelection,
                Group = "Folder"
            });
            return true;
        }

        /// <summary>
        /// Several types can share one view: users and user groups both open the Users view. Any
        /// type not listed falls through to ViewType.None.
        /// </summary>
        protected override ViewType GetViewTypeForItem(T item)
        {
            switch (item.Resource.Type)
            {
                case ResourceType.Server: return ViewType.Servers;
                case ResourceType.User:
                case ResourceType.UserGroup: return ViewType.Users;
                case ResourceType.Device: return ViewType.Devices;
                case ResourceType.DeviceChannel: return ViewType.Channels;
                case ResourceType.VideoWall: return ViewType.VideoWalls;
                case ResourceType.UserButton: return ViewType.UserButtons;
                case ResourceType.DataChannel: return ViewType.DataChannels;
                case ResourceType.Map: return ViewType.Maps;
                case ResourceType.Layout: return ViewType.Layouts;
                case ResourceType.ExternalService: return ViewType.ExternalServices;
                case ResourceType.VisualGroup: return ViewType.VisualGroups;
                case ResourceType.WebPages: return ViewType.WebPages;
                case ResourceType.ControlPanel: return ViewType.ControlPanels;
                default: return ViewType.None;
            }
        }

        private bool CanExecuteClearFolderLinksCommand()
        {
            return Globals.CurrentSession.IsFoldersAllowed && IsFolderFilterAvailable && GetSelectedItems().Any();
        }

        private bool CanExecuteLinkFolderCommand()
        {
            return Globals.CurrentSession.IsFoldersAllowed && IsFolderFilterAvailable && GetSelectedItems().Any();
        }

        /// <summary>
        /// Virtual so derived tables can tighten the rule. Unlike link and unlink, this check also
        /// looks at what is selected.
        /// </summary>
        protected virtual bool CanExecuteMoveToFolderCommand()
        {
            if (Globals.CurrentSession.IsFoldersAllowed && IsFolderFilterAvailable && GetSelectedItems().Any())
            {
                // One system folder in the selection disables the whole command. For example,
                // three selected items where one has Id equal to SystemFolderId give false.
                return GetSelectedItems().All(x => x.Resource.Id != BuiltInResources.SystemFolderId);
            }

            return false;
        }

        private async void ExecuteClearFolderLinksCommand()
        {
            // The selection is read once, and the same list drives both the folder collection pass
            // and the delete pass below.
            var selectedItems = GetSelectedItems();
            // Relations are looked up by resource id for the table's request database type. A null
            // lookup ends the command before any dialog is shown.
            var resourceFolders = Globals.CurrentSession.DataReader.GetLookupData(GetRequestDatabaseType()).GetResourceFolderRelationsByResourceIdLookup();
            if (resourceFolders == null)
            {
                return;
            }

            // This is the union of folders linked to any selected item. The set keeps shared
            // folders once, so items linked to {1,2} and {2,3} offer {1,2,3}.
            var usedFolderIdSet = new HashSet<int>();
            foreach (var resource in selectedItems)
            {
                foreach (var resourceFolder in resourceFolders[resource.Id])
                {
                    usedFolderIdSet.Add(resourceFolder.FolderId);
                }
            }

            // Only folders present in the cache's entity map are offered. A linked id with no
            // cached Folder is not listed.
            var folders = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<Folder>().Values.Where(x => usedFolderIdSet.Contains(x.Id)).ToList();
            // False means the user cancelled the picker, so nothing is sent.
            if (!FolderHelper.SelectMultipleFolders(folders, out var selectedFolderIds))
            {
                return;
            }

            var selectedFolderIdSet = new HashSet<int>(selectedFolderIds);
            var request = new UpdateRequest();
            // The second pass deletes every relation of a selected item whose folder was picked.
            // For example, with A in {1,2} and B in {2}, picking folder 2 queues two deletes.
            foreach (var resource in selectedItems)
            {
                foreach (var resourceFolder in resourceFolders[resource.Id])
                {
                    if (selectedFolderIdSet.Contains(resourceFolder.FolderId))
                    {
                        request.UpdateRequestObjects.Add(resourceFolder.ToDeleteRequestObject());
                    }
                }
            }
            // Nothing matched the picked folders, so no confirmation is shown.
            if (request.UpdateRequestObjects.Count == 0)
            {
                return;
            }

            // The count in the question is the number of relations to delete, not the number of
            // selected items.
            if (DialogUtils.ShowConfirmation(string.Format(Resources.ResourceTableViewModel_Delete_Question_Format, request.UpdateRequestObjects.Count), null, Resources.DeleteRequest, MessageBoxIcon.Question, "{71B9AA74-27DC-4F4B-9743-9A20DBAD5D06}") != DialogResult.Yes)
            {
                return;
            }

            // The request is sent to the configuration database. A null result or a non-zero
            // ErrorCode returns without refreshing.
            var operationResult = Utils.UpdateObjects(request, DatabaseType.Configuration);
            if (operationResult == null || operationResult.ErrorCode != 0)
            {
                return;
            }

            await RefreshAsync();
        }

        private async void ExecuteLinkFolderCommand()
        {
            var selectedItems = GetSelectedItems();
            // The session's default folder seeds the picker, and SelectFolder writes the chosen
            // folder back through ref.
            int folderId = Globals.CurrentSession.DefaultFolderId;
            if (!FolderHelper.SelectFolder(ref folderId))
            {
                return;
            }

            // The relations below read FolderId and the three flags from this view model after the
            // dialog closes, not from the local folderId.
            var viewModel = new LinkFolderDialogViewModel { FolderId = folderId };
            if (!(bool)DialogUtils.ShowDialogView(new LinkFolderDialogView {ViewModel = viewModel}))
            {
                return;
            }

            var request = new UpdateRequest();
            // Each new relation gets its own negative id, so the first item gets -1, the second
            // -2, and so on.
            int tempId = 0;
            foreach (var item in selectedItems)
            {
                var folderRef = new ResourceFolderRelation
                {
                    DatabaseType = GetRequestDatabaseType(),
                    FolderId = viewModel.FolderId,
                    Id = --tempId,
                    ResourceId = item.Id,
                    IsEditable = viewModel.IsEditable,
                    IsVisibleToSubfolders = viewModel.IsVisibleToSubfolders,
                    IsEditableToSubfolders = viewModel.IsEditableToSubfolders
                };

                request.UpdateRequestObjects.Add(folderRef.ToUpdateRequestObject());
            }

            // Reached only with an empty selection, because every selected item adds one object.
            if (request.UpdateRequestObjects.Count == 0)
            {
                return;
            }

            var operationResult = Utils.UpdateObjects(request, DatabaseType.Configuration);
            if (operationResult == null || operationResult.ErrorCode != 0)
            {
                return;
            }

            await RefreshAsync();
        }

        /// <summary>
        /// Moving sets each resource's own FolderId instead of creating a folder relation, and it
        /// asks no confirmation.
        /// </summary>
        private async void ExecuteMoveToFolderCommand()
        {
            int folderId = Globals.CurrentSession.DefaultFolderId;
            if (!FolderHelper.SelectFolder(ref folderId))
            {
                return;
            }

            var selectedItems = GetSelectedItems();
            var request = new UpdateRequest();
            foreach (var item in selectedItems)
            {
                // FolderId is assigned on the object returned by Clone, not on item.Resource, and
                // that object is what goes into the request.
                var resource = (IResource) item.Resource.Clone();
		        resource.FolderId = folderId;
                request.UpdateRequestObjects.Add(resource.ToUpdateRequestObject());
            }

            if (request.UpdateRequestObjects.Count == 0)
            {
                return;
            }

            var operationResult = Utils.UpdateObjects(request, DatabaseType.Configuration);
            if (operationResult == null || operationResult.ErrorCode != 0)
            {
                return;
            }

            await RefreshAsync();
        }
    }
}
