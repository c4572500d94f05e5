/*
 * Base view model for tables whose rows wrap server objects. The constructor reads an optional Id
 * attribute used to build dialog ids and adds filters for created and updated rows. Subclasses opt
 * into default create, delete, edit and enable or disable actions through the Add helpers, and
 * each action runs through Utils and refreshes the table when it succeeds. Virtual hooks such as
 * GetRequestDatabaseType, GetEditCommandForItem, GetViewTypeForItem and OnResourceContext let
 * subclasses redirect these paths. Deletion is guarded by a flag, so a second delete is ignored
 * while one is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Extensions;
using static Garvanex.Shell.Events;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using UpdateRequest = CentralServer.UpdateRequest;

namespace Garvanex.Shell.Views.TableViews {
   public abstract class BaseCsObjectTableViewModel<T> : TableViewModel<T>, IDeleteItems where T : class, IBaseCsObjectTableItem {
      /// <summary>
      /// GetEditCommandForItem returns this command by default, so it serves both edit enablement
      /// and execution unless overridden.
      /// </summary>
      private readonly ICommand _editCommand;

      /// <summary>
      /// Null when the class has no Id attribute, which makes GetDialogId return null.
      /// </summary>
      private readonly string _typeId;

      /// <summary>
      /// Reentry guard held for the whole of ExecuteDeleteSelectedCommand.
      /// </summary>
      private bool _isExecuting;

      protected BaseCsObjectTableViewModel( ) {
         // SingleOrDefault throws if more than one Id attribute is returned.
         var idAttribute = this.GetClassAttributes<IdAttribute>( false ).SingleOrDefault( );
         _typeId = idAttribute?.Id;

         _editCommand = new HardCommand<T>( ExecuteEditCommand, CanExecuteEditCommand );

         // ComposeText receives the number of matching rows for the filter label.
         Filters.Add( new TableFilter<T> {
            GetIsVisible = x => x.IsCreated, ComposeText = count => string.Format( Resources.VersionableCsObjectTableViewModel_Filters_IsCreated_Format, count )
         } );

         Filters.Add( new TableFilter<T> {
            GetIsVisible = x => x.IsUpdated, ComposeText = count => string.Format( Resources.VersionableCsObjectTableViewModel_Filters_IsUpdated_Format, count )
         } );
      }

      /// <summary>
      /// Adds one create action for each set of creation parameters found for the given types.
      /// </summary>
      protected void AddDefaultCreateUserActions( CSObjectTypes csObjectTypes ) {
         foreach( var action in CreateDefaultCreateUserActions( csObjectTypes ) ) {
            Actions.Add( action );
         }
      }

      protected void AddDefaultDeleteAction( ) {
         Actions.Add( new UserAction( ExecuteDeleteSelectedCommand, CanExecuteDeleteSelectedCommand ) {
            ActionType = UserActionType.Delete
         } );
      }

      /// <summary>
      /// The action is returned so the caller can adjust it after it has been added.
      /// </summary>
      protected UserAction AddDefaultEditAction( ) {
         var action = new UserAction( ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand ) {
            ActionType = UserActionType.Edit, Text = Resources.ResourceTableViewModel_Actions_Edit
         };
         Actions.Add( action );
         return action;
      }

      protected void AddDefaultEnableableActions( ) {
         // Enable gets sort order 1000 and Disable gets 1001.
         Actions.Add( new UserAction( ExecuteEnableCommand, CanExecuteEnableCommand ) {
            Text = Resources.TableViewModel_Actions_Enable_Text, ActionType = UserActionType.Other, BindingOption = BindingOptions.Header, SortOrder = 1000
         } );
         Actions.Add( new UserAction( ExecuteDisableCommand, CanExecuteDisableCommand ) {
            Text = Resources.TableViewModel_Actions_Disable_Text, ActionType = UserActionType.Other, BindingOption = BindingOptions.Header, SortOrder = 1001
         } );
      }

      protected virtual bool CanExecuteDeleteSelectedCommand( ) {
         // A single system object or a single type without edit access in the selection disables
         // delete for the whole selection; for example, three selected rows with one system object
         // cannot be deleted.
         return SelectedCount != 0 &&
                !GetSelectedItems( ).Any( x => x.CsObject.IsSystemObject || !Globals.GetCsObjectEditRestriction( x.CsObject.ObjectType ).CheckAccess( ) );
      }

      protected virtual bool CanExecuteEditCommand( T o ) {
         return o != null && Globals.GetCsObjectEditRestriction( o.CsObject.ObjectType ).CheckAccess( );
      }

      protected virtual bool CanExecuteEditSelectedItemCommand( ) {
         // Editing needs exactly one selected row.
         if( SelectedCount != 1 ) {
            return false;
         }

         T o = GetSelectedItems( ).SingleOrDefault( );
         // Enablement goes through the per-item command, so an override of GetEditCommandForItem
         // controls both whether editing is possible and what it does.
         return GetEditCommandForItem( o ).CanExecute( o );
      }

      protected override bool CanExecuteNavigateToItemCommand( object item ) {
         return item is T;
      }

      protected void ChangeView( ViewType viewType, IEnumerable<T> tableItems ) {
         // ViewType.None means the item has no dedicated view.
         if( viewType == ViewType.None ) {
            return;
         }

         // Listeners can veto the change through IsViewChangeAllowed before any context is built.
         var e = new ViewChangeRequestedEventArgs( );
         Globals.Events.OnViewChangRequested( e );
         if( !e.IsViewChangeAllowed ) {
            return;
         }

         var context = new TableViewContext( Context.Path ) {
            Resources = tableItems.Select( x => x.CsObject ).ToList( )
         };
         Globals.Events.OnViewChanged( new ViewChangedEventArgs( viewType, context ) );
      }

      /// <summary>
      /// This is a lazy iterator, so the creation parameters are fetched and the actions are built
      /// only when the result is enumerated.
      /// </summary>
      protected IEnumerable<UserAction> CreateDefaultCreateUserActions( CSObjectTypes csObjectTypes ) {
         IEnumerable<CsObjectCreationParameters> creationParameters = ServerModelHelpers.GetCsObjectCreationParameters( csObjectTypes );

         foreach( CsObjectCreationParameters item in creationParameters ) {
            CsObjectCreationParameters localItem = item;
            // No can-execute callback is given here; the creation parameters' restrictions are
            // attached to the action below.
            var action = new UserAction( ( ) => ExecuteCreateCsObjectCommand( localItem ), null ) {
               Text = localItem.Text, ActionType = UserActionType.Create, IsDefault = true, BindingOption = localItem.BindingOption
            };

            foreach( IRestriction restriction in localItem.Restrictions ) {
               action.Restrictions.Add( restriction );
            }

            yield return action;
         }
      }

      protected void ExecuteCreateCsObjectCommand( CsObjectCreationParameters creationParameters ) {
         // Returning false from the hook cancels creation before any dialog opens.
         if( !OnExecuteCreateCsObjectCommand( creationParameters ) ) {
            return;
         }

         var context = new ResourceContext {
            ParentGroup = Context.ParentGroup
         };
         // Subclasses can add to the context, which starts with the current parent group, before
         // the create dialog uses it.
         OnResourceContext( context );

         CsObjectViewDialogResult result = Utils.CreateCSObject( creationParameters, context );
         ProcessResult( result );
      }

      protected virtual void OnResourceContext( ResourceContext context ) {
      }

      protected async void ExecuteDeleteSelectedCommand( ) {
         if( _isExecuting ) {
            return;
         }

         _isExecuting = true;
         // Update is called after the flag is set here and again after it is reset in the finally
         // block.
         Update( );

         try {
            // The selection is captured once before any await, so the same rows feed both the
            // delete request and the Deleted event.
            IList<T> tableItems = GetSelectedItems( );
            CancellationToken token = CancellationToken.None;

            UpdateRequest request = await Utils.CreateDeleteRequestWithDependenciesAsync( tableItems.Select( x => x.CsObject ).ToList( ), GetRequestDatabaseType( ),
                                                                                    CheckDependencies( ), GetDeletionDialogId, token );

            // A null request ends the command without sending any update.
            if( request == null ) {
               return;
            }

            UpdateResult result = await Utils.UpdateObjectsAsync( request, GetRequestDatabaseType( ), CancellationToken.None );
            // The Deleted event and the refresh run only when the update reports NoError.
            if( result == null || result.ErrorCode != ErrorCode.NoError ) {
               return;
            }

            OnDeleted( new DeleteEventArgs( tableItems.ToList( ) ) );
            await RefreshAsync( CancellationToken.None );
         } finally {
            // Resetting in finally re-enables deletion even after an early return or an exception.
            _isExecuting = false;
            Update( );
         }
      }

      protected virtual bool CheckDependencies( ) {
         // By default, dependencies are checked only for ActiveGuard requests, so overriding
         // GetRequestDatabaseType also changes this result unless this method is overridden too.
         return GetRequestDatabaseType( ) == DatabaseType.ActiveGuard;
      }

      protected virtual void ExecuteEditSelectedItemCommand( ) {
         T o = GetSelectedItems( ).SingleOrDefault( );
         GetEditCommandForItem( o ).Execute( o );
      }

      protected override void ExecuteNavigateToItemCommand( object item ) {
         var tableItem = item as T;
         if( tableItem == null ) {
            // CanExecuteNavigateToItemCommand only accepts T, so any other item type is rejected
            // here.
            throw new Exception( "Unexpected Type" );
         }

         // A row that maps to a view switches to that view; otherwise, navigation falls back to
         // editing the row.
         ViewType viewType = GetViewTypeForItem( tableItem );
         if( viewType != ViewType.None ) {
            ChangeView( viewType, new[] { tableItem } );
         } else {
            GetEditCommandForItem( tableItem ).Execute( tableItem );
         }
      }

      protected virtual string GetDeletionDialogId( bool hasDeps ) {
         // hasDeps is ignored here; with a type id of Foo the result is "Foo.RemoveItems".
         return GetDialogId( "RemoveItems" );
      }

      protected virtual ICommand GetEditCommandForItem( T item ) {
         return _editCommand;
      }

      protected virtual DatabaseType GetRequestDatabaseType( ) {
         return DatabaseType.ActiveGuard;
      }

      protected virtual ViewType GetViewTypeForItem( T item ) {
         return ViewType.None;
      }

      protected virtual bool OnExecuteCreateCsObjectCommand( CsObjectCreationParameters creationParameters ) {
         return true;
      }

      protected async void ProcessResult( CsObjectViewDialogResult result ) {
         // Focus is set only when the dialog was applied and RefreshAsync returns true.
         if( result.IsApplied && await RefreshAsync( default( CancellationToken ) ) ) {
            SetFocusedItemTask( result.Id );
         }
      }

      protected void SetFocusedItemTask( int id ) {
         // Rows whose IsVisible is false are skipped, so an object hidden by a filter is not
         // selected.
         var itemsFilter = Items.Where( x => ( x.Id == id ) && x.IsVisible ).ToList( );
         if( itemsFilter.Count == 0 ) {
            return;
         }
         SetSelectedItems( itemsFilter );
         // If several visible rows share the id, all of them are selected and the first becomes
         // current.
         Current = itemsFilter.First( );
      }

      private bool CanExecuteDisableCommand( ) {
         // A mixed selection of enabled and disabled objects makes both Enable and Disable
         // available.
         return GetSelectedItems( ).Any( x => x.CsObject is IEnableable enableable && enableable.IsEnabled );
      }

      private bool CanExecuteEnableCommand( ) {
         return GetSelectedItems( ).Any( x => x.CsObject is IEnableable enableable && !enableable.IsEnabled );
      }

      private async void ExecuteDisableCommand( ) {
         // Only currently enabled objects are sent, as clones rather than the row objects, and the
         // table refreshes only if UpdateEnabled reports success.
         bool isSucceeded = Utils.UpdateEnabled( GetSelectedItems( ).Where( x => x.CsObject is IEnableable enableable && enableable.IsEnabled )
                                                    .Select( x => ( ICSObject )( ( ICloneable ) x.CsObject ).Clone( ) ), false );

         if( isSucceeded ) {
            await RefreshAsync( default( CancellationToken ) );
         }
      }

      private async void ExecuteEditCommand( T o ) {
         // The edit dialog opens on the row's object, and the table refreshes only when the result
         // is applied.
         CsObjectViewDialogResult result = Utils.EditCSObject( o.CsObject, null, null );
         if( result.IsApplied ) {
            await RefreshAsync( default( CancellationToken ) );
         }
      }

      private async void ExecuteEnableCommand( ) {
         // This mirrors the disable command, sending clones of the disabled objects with true.
         bool isSucceeded = Utils.UpdateEnabled( GetSelectedItems( ).Where( x => x.CsObject is IEnableable enableable && !enableable.IsEnabled )
                                                    .Select( x => ( ICSObject )( ( ICloneable ) x.CsObject ).Clone( ) ), true );

         if( isSucceeded ) {
            await RefreshAsync( default( CancellationToken ) );
         }
      }

      private string GetDialogId( [NotNull] string id ) {
         // For example, a type id of Foo with id "RemoveItems" gives "Foo.RemoveItems".
         return _typeId != null ? $"{_typeId}.{id}" : null;
      }

      #region public events

      /// <summary>
      /// Raised after a successful delete with the rows that were deleted, before the refresh.
      /// </summary>
      public event EventHandler<DeleteEventArgs> Deleted;

      protected virtual void OnDeleted( DeleteEventArgs e ) {
         Deleted?.Invoke( this, e );
      }

      #endregion
   }
}
