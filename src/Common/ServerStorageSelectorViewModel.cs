/*
 * Lists server storages for picking a single item, ordered so the default surrogate comes first,
 * then other surrogates, then by object type and title. When editable it adds delete and edit
 * commands plus create actions for the storage type. A create action creates nothing itself: it
 * closes the dialog with a result asking for a new object of that kind. Delete builds an update
 * request with dependencies, runs it, and refreshes the list on success; edit refreshes only when
 * the edit was applied.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Runtime.CompilerServices;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.Wizards;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.Common
{
  /// <summary>
  /// ViewModel for 'server storage selector view' with single item selection.
  /// </summary>
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class ServerStorageSelectorViewModel : SingleItemSelectorViewModel<ServerStorage>
  {
    /// <summary>
    /// Stays true for the whole asynchronous delete, so CanExecuteDeleteCommand returns false until
    /// the finally block resets it.
    /// </summary>
    private bool _isExecuting; // to avoid parallel deletion attempts. 

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="isEditable"></param>
    public ServerStorageSelectorViewModel(bool isEditable, Func<IEnumerable<ServerStorage>> getObjectsDelegate)
      : base(() => getObjectsDelegate().OrderBy(x => !(x is ICsObjectSurrogate) || !((ICsObjectSurrogate)x).IsDefault)
                                       .ThenBy(x => !(x is ICsObjectSurrogate)).ThenBy(x => x.ObjectType).ThenBy(x => x.Title, UiGlobals.Comparers.DefaultStringComparer))
    {
      // Sort keys put false before true, so a default surrogate (key false) leads; when read-only,
      // no delete, edit or create actions are set up, though the base constructor has already
      // loaded the items.
      if (!isEditable)
        {
          return;
        }
      DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
      EditCommand = new HardCommand(ExecuteEditCommand, CanExecuteEditCommand);
      // what we'll be creating from here
      AddCreateAction(CSObjectTypes.Storage);
    }

    #region AddCreateAction

    /// <summary>
    /// Add Actions to create another server storage
    /// </summary>
    /// <param name="csObjectType">Object type of the server storage to be added</param>
    public void AddCreateAction(CSObjectTypes csObjectType)
    {
      // One create action per set of creation parameters returned for the type; each set is
      // filtered in the private overload.
      foreach (var creationParameters in ServerModelHelpers.GetCsObjectCreationParameters(csObjectType))
        {
          AddCreateAction(creationParameters);
        }
    }

    private void AddCreateAction(CsObjectCreationParameters creationParameters)
    {
      if (!Globals.AllowedObjectTypes.Contains(creationParameters.CsObjectType))
        {
          // avoid the crash at creation
          return;
        }
      // Running the action hands these parameters to CommandExecute, which closes the dialog.
      var action = new UserAction(() => CommandExecute(creationParameters),
        null)
        {
          Text = creationParameters.Text, ActionType = UserActionType.Create
        };

      // Restrictions are copied one by one onto the action before it is added to Actions.
      foreach (var restriction in creationParameters.Restrictions)
        {
          action.Restrictions.Add(restriction);
        }

      Actions.Add(action);
    }

    #endregion

    #region Command execution

    private bool CanExecuteDeleteCommand()
    {
      // Delete is also blocked while a delete is running; system objects can be neither deleted
      // nor edited.
      return !_isExecuting && Current != null && !Current.IsSystemObject;
    }

    private bool CanExecuteEditCommand()
    {
      return Current != null && !Current.IsSystemObject;
    }

    private void CommandExecute(CsObjectCreationParameters csObjectCreationParameters)
    {
      // The result carries IsNewRequested and the parameters, and the dialog closes with false
      // rather than through the Ok command.
      Result = new CsObjectViewDialogResult
        {
          IsNewRequested = true, CsObjectCreationParameters = csObjectCreationParameters
        };
      Close(false);
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    private async void ExecuteDeleteCommand()
    {
      try
        {
          // Set inside try so the finally block clears it even when an awaited call throws.
          _isExecuting = true;
          // Current is captured before awaiting, so the same object is used throughout even if the
          // selection changes meanwhile.
          var current = Current;
          var updateRequest = await Utils.CreateDeleteRequestWithDependenciesAsync(new[] { current }, current.DatabaseType,
            current.DatabaseType == DatabaseType.Local, (x) => GetDeletionDialogId(current, x));
          // A null request ends without deleting or refreshing; the finally block still runs.
          if (updateRequest == null)
            {
              return;
            }
          //confirmation is deeply inside the delete command => create update request, then run it separately
          //this call will also update unsaved data before saving
          var result = await Utils.UpdateObjectsAsync(updateRequest, current.DatabaseType,
            CancellationToken.None);
          // A null result or any error code other than NoError leaves the list unrefreshed.
          if (result == null || result.ErrorCode != ErrorCode.NoError)
            {
              return;
            }

          RefreshData();
        }
      finally
        {
          _isExecuting = false;
          // Called after the flag is cleared, on every exit path including the early returns.
          Update();
        }
    }

    private void ExecuteEditCommand()
    {
      var result = Utils.EditCSObject(Current);
      // Only an applied edit reloads the items from the delegate.
      if (result.IsApplied)
        {
          RefreshData();
        }
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    private string GetDeletionDialogId(ICSObject @object, bool hasDependencies)
    {
      // The id depends only on the object type, not on hasDependencies; for example, an object
      // whose ObjectType is Storage yields RemoveItem_Storage.
      return String.Format("RemoveItem_{0}", @object.ObjectType);
    }

    #endregion
  }
}
