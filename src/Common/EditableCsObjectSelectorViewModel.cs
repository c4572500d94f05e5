/*
 * A single-item picker over server objects that can also create, edit and delete them. The list is
 * re-read through the delegate and sorted: default surrogates first, then other surrogates, then
 * plain objects, each group ordered by object type and display title. When editable, edit and
 * delete commands are wired, and one create action is added for each creation parameter set of
 * each given type. Choosing a create action closes the picker with a result that asks for a new
 * object; nothing is created here. A successful edit or delete refreshes the list.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.Common
{
	public class EditableCsObjectSelectorViewModel<T> : SingleItemSelectorViewModel<T> where T : ICSObject
	{
		#region Fields

		private bool _isExecuting;

		#endregion

		/// <summary>
		/// false sorts before true, so the first key puts default surrogates first and the second
		/// puts the remaining surrogates before plain objects. For example, a plain object, a
		/// non-default surrogate and a default surrogate come out as default surrogate, non-default
		/// surrogate, plain object, whatever their types.
		/// </summary>
		public EditableCsObjectSelectorViewModel(bool isEditable,
			Func<IEnumerable<T>> getObjectsDelegate,
			params CSObjectTypes[] newObjectTypes)
			: base(() => getObjectsDelegate().OrderBy(x => !(x is ICsObjectSurrogate s) || !s.IsDefault)
					.ThenBy(x => !(x is ICsObjectSurrogate))
					.ThenBy(x => x.ObjectType)
					.ThenBy(x => CsObjectHelpers.GetDisplayTitle(x), UiGlobals.Comparers.DefaultStringComparer),
				null)
		{
			// Runs for read-only pickers too; only the commands and create actions below depend on
			// isEditable.
			CreateFolderFilterViewModel();

			if (!isEditable)
				return;

			DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
			EditCommand = new HardCommand(ExecuteEditCommand, CanExecuteEditCommand);

			foreach (var objectType in newObjectTypes)
				AddCreateAction(objectType);
		}

		public ResourceContext ResourceContext { get; set; }

		#region Methods

		public void AddCreateAction(CSObjectTypes csObjectType)
		{
			foreach (var creationParameters in ServerModelHelpers.GetCsObjectCreationParameters(csObjectType))
				AddCreateAction(creationParameters);
		}

		private void AddCreateAction(CsObjectCreationParameters creationParameters)
		{
			// Creation parameters whose object type is not in Globals.AllowedObjectTypes are
			// skipped without notice.
			if (!Globals.AllowedObjectTypes.Contains(creationParameters.CsObjectType))
				return;

			var createAction = new UserAction(() => CommandExecute(creationParameters))
			{
				Text = creationParameters.Text,
				ActionType = UserActionType.Create
			};
			foreach (var restriction in creationParameters.Restrictions)
				createAction.Restrictions.Add(restriction);

			Actions.Add(createAction);
		}

		private bool CanExecuteDeleteCommand()
		{
			// Blocks a second delete while an asynchronous delete is still running.
			if (_isExecuting)
				return false;

			if (Current is null)
				return false;

			if (Current.IsSystemObject)
				return false;

			// Surrogates marked as default cannot be deleted; any other non-system object can.
			return Current is not ICsObjectSurrogate s || s.IsDefault != true;
		}

		private bool CanExecuteEditCommand()
		{
			if (Current is null)
				return false;

			// Non-system objects can be edited unless they are default surrogates; among system
			// objects only the one whose Id equals BuiltInResources.BuiltinVaHistoryDb can.
			if (!Current.IsSystemObject)
				return !(Current is ICsObjectSurrogate s && s.IsDefault);

			return Current.Id == BuiltInResources.BuiltinVaHistoryDb;
		}

		private void CommandExecute(CsObjectCreationParameters csObjectCreationParameters)
		{
			Result = new CsObjectViewDialogResult
			{
				IsNewRequested = true,
				CsObjectCreationParameters = csObjectCreationParameters
			};
			// The result tells the caller to start creating an object with these parameters.
			Close(false);
		}

		private async void ExecuteDeleteCommand()
		{
			_isExecuting = true;
			try
			{
				// Current is read once, so the same object is used for the request and the update
				// across the awaits below.
				var current = Current;
				var request = await Utils.CreateDeleteRequestWithDependenciesAsync(
					new ICSObject[] {current },
					current.DatabaseType,
					current.DatabaseType == DatabaseType.System,
					hasDependencies => GetDeletionDialogId(current, hasDependencies));

				// A null request ends the delete without sending any update.
				if (request is null)
					return;


				var result = await Utils.UpdateObjectsAsync(request, current.DatabaseType);
				// Only a non-null result with ErrorCode 0 counts as success and refreshes the
				// list.
				if (result is not null && result.ErrorCode == 0)
					RefreshData();

			}
			finally
			{
				// The finally block clears the flag on every exit path, including the early return
				// and exceptions, before calling Update.
				_isExecuting = false;
				Update();
			}
		}

		private void ExecuteEditCommand()
		{
			var viewDialogResult = Utils.EditCSObject(Current, ResourceContext);
			if (viewDialogResult.IsApplied)
				RefreshData();
		}

		private string GetDeletionDialogId(ICSObject @object, bool hasDependencies)
		{
			// The dialog id comes from the object type alone: "RemoveItem_" followed by the
			// ObjectType value.
			return $"RemoveItem_{@object.ObjectType}";
		}

		#endregion
	}
}
