/*
 * Edits one server object of type T in a detail view. It keeps a working copy (CsObject) and a
 * baseline copy (CsObjectClone) and collects edits from the page view models into an
 * UpdateRequest. That request is either sent to the server or, when the context carries a data
 * set, added there as new rows. Every load path goes through LoadInternal, which clears state and
 * resets the page loaded flags, then calls BeforeLoad, Load and optionally LoadContext.
 * ApplyChanges validates, lets pages and subscribers cancel, and builds the request through the
 * BeginSave, per-page Save, FinalizeSave and OnCreateUpdateRequest hooks. It then refreshes the
 * baseline and runs the queued OnApply actions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Ralsavel.Diagnostics;

namespace Garvanex.Shell.Views.DetailViews
{
	public abstract class CSObjectViewModel<T> : BaseObjectViewModel, ICSObjectViewModel
		where T : class, ICSObject, new()
	{
		private static readonly CSObjectTypes CSObjectTypes = ServerDataExtensions.GetCsObjectType<T>();

		protected CSObjectViewModel(DatabaseType databaseType = DatabaseType.Current)
		{
			DatabaseType = databaseType;
			Result = new CsObjectViewDialogResult();

			// The delegate returns true whenever the loaded object is new, so a freshly created
			// object counts as changed before any edit.
			RegisterGetIsChangedDelegate(() => CsObject != null && CsObject.IsNew());
		}

		protected T CsObjectClone { get; set; }

		public DatabaseType DatabaseType { get; }

		public T CsObject { get; protected set; }

		/// <summary>
		/// A system object is shown but not edited.
		/// </summary>
		public bool IsEditable => !(CsObject?.IsSystemObject ?? false);

		public bool IsLoading { get; private set; }

		public bool IsLoaded { get; private set; }

		public event EventHandler<DatabaseUpdatedEventArgs> DatabaseUpdated;

		public event EventHandler<CancelEventArgs> BeforeCreateUpdateUpdateRequest;

		public event EventHandler<CsObjectEventEventArgs<T>> ObjectCreated;

		public CSObjectTypes CsObjectType
		{
			get { return CSObjectTypes; }
		}

		public override string GetDisplayName()
		{
			return ServerModelHelpers.GetCsObjectName(CsObjectType);
		}

		public override sealed void LoadObject(object resource)
		{
			var obj = (T)resource;
			// Context processing runs only when the supplied object is new.
			LoadInternal(obj, obj.IsNew());
		}

		ICSObject ICSObjectViewModel.CsObjectClone
		{
			get { return CsObjectClone; }
		}

		public override void CreateObject()
		{
			// A context source that is a T is used as is; anything else, or no context, falls back
			// to GetNewItem.
			var obj = Context?.Source as T ?? GetNewItem();

			Context?.AfterCreate?.Invoke(obj);

			// Subscribers receive the object before LoadInternal clones it, so changes they make
			// are carried into both copies.
			OnObjectCreated(new CsObjectEventEventArgs<T>(obj));

			LoadInternal(obj, true);
		}

		public override Bitmap IconBitmap
		{
			get { return (Bitmap)ImageHelper.GetImage16(CsObjectType); }
		}

		public override void ReloadObject()
		{
			// The baseline is passed in before LoadInternal nulls the property, so Load clones it
			// again and unsaved edits to CsObject are dropped.
			LoadInternal(CsObjectClone, false);
		}

		public override void ReloadPages()
		{

		}

		public override void RaiseValidationError()
		{
			base.RaiseValidationError();

			// Picks the first visible page whose view model is invalid, in PageViewModelInfos
			// order; if none matches, the active page is left as it is.
			var activePageType = PageViewType.None;

			foreach (var item in PageViewModelInfos)
			{
				if (item.Value.IsVisible
					&& item.Value.ViewModel != null
					&& !item.Value.ViewModel.IsValid)
				{
					activePageType = item.Key;
					break;
				}
			}

			if (activePageType != PageViewType.None)
			{
				ActiveViewType = activePageType;
			}

			ActiveViewModel?.RaiseValidationError();
		}

		protected override bool ApplyChanges()
		{
			// Cleared first so that only actions queued during this save run, and only after it
			// succeeds.
			OnApply.Clear();

			if (!Validate())
			{
				RaiseValidationError();
				return false;
			}

			try
			{
				if (!BeforeCreateUpdateRequest())
				{
					return false;
				}

				var request = CreateUpdateRequest();

				if (Context?.DataSet != null)
				{
					if (request.UpdateRequestObjects.Any(updateRequestObject => updateRequestObject.OperationType != RequestOperationType.NEW))
					{
						// Thrown inside the try, so it ends up in the error dialog below and the
						// method returns false.
						throw new CscException("Unexpected object state. Only creation of new objects is allowed in dataSet mode.");
					}

					foreach (var updateRequestObject in request.UpdateRequestObjects)
					{
						Context.DataSet.GetCollection(updateRequestObject.CSObject.ObjectType)
							.Add(Context.DataSet.GetNewRow(updateRequestObject.CSObject));
					}

					// Refreshing the baseline makes a second apply see no change, so the object is
					// not queued again.
					CsObjectClone = (T)CsObject.Clone();
					Result.Id = CsObjectClone.Id;
				}
				else
				{
					var updateResults = Utils.UpdateObjects(request.UpdateRequests, DatabaseType);

					// Every request needs a non-null result with ErrorCode 0, and the counts must
					// match; otherwise the baseline is not refreshed and the edits still count as
					// unsaved.
					if (updateResults == null ||
						updateResults.Count != request.UpdateRequests.Count ||
						updateResults.Any(updateResult => updateResult == null || updateResult.ErrorCode != 0))
					{
						return false;
					}

					for (var index = 0; index < updateResults.Count; index++)
					{
						var updateRequest = request.UpdateRequests[index];
						var updateResult = updateResults[index];

						int id;
						if (CsObjectClone.IsNew() && updateResult.Map.TryGetValue(CsObjectClone.Id, out id))
						{
							CsObject.Id = id;
						}

						// One event is raised per request and result pair, in request order.
						OnDatabaseUpdated(new DatabaseUpdatedEventArgs(updateRequest, DatabaseType, updateResult));
					}

					CsObjectClone = (T)CsObject.Clone();
					Result.Id = CsObjectClone.Id;
				}

				RunActions();
				return true;
			}
			catch (Exception exception)
			{
				// Any failure is shown to the user, and the queued OnApply actions do not run.
				DialogUtils.ShowError(exception.Message);
			}

			return false;
		}

		protected virtual void BeforeLoad()
		{

		}

		protected virtual void BeginSave(T resource, UpdateRequest request)
		{

		}

		protected UserAction CreateEditRelatedObjectAction(ICSObject csObject)
		{
			var action = new UserAction(new UiRestrictedCommand(new HardCommand(
				() =>
				{
					// After the related object is edited, this view reloads from its baseline,
					// which discards unsaved edits here.
					Utils.EditCSObject(csObject, null, null);
					ReloadObject();
				})));

			action.Restrictions.Add(new ObjectTypesRestriction(csObject.ObjectType));
			// The action is enabled only for objects with a positive id.
			action.Restrictions.Add(new FixedRestriction(csObject.Id > 0));
			action.Text = csObject.GetDisplayString(Globals.CurrentSession.DataReader.Cache);
			action.Image = ImageHelper.GetImage16(csObject.GetImageType());
			action.ActionType = UserActionType.RelatedObject;

			return action;
		}

		protected UserAction CreateNoRelatedObjectAction()
		{
			// The false restriction keeps this "None" entry permanently disabled.
			var action = new UserAction(new UiRestrictedCommand((new HardCommand(
				ReloadObject)))) { Restrictions = { new FixedRestriction(false) }, Text = Resources.None, ActionType = UserActionType.RelatedObject };

			return action;
		}

		protected virtual void FinalizeSave(T resource, UpdateRequest updateRequest)
		{

		}

		protected virtual T GetNewItem()
		{
			// The id comes from the session's generator, and the database type from this view.
			var result = new T { Id = Globals.CurrentSession.IdGenerator.GetNextId(), DatabaseType = DatabaseType };
			return result;
		}

		protected virtual void Load(T @object)
		{
			if (@object == null)
			{
				throw new Exception(Resources.Object_is_unavailable);
			}

			// Two separate clones keep the caller's instance untouched; CsObject takes the edits
			// while CsObjectClone is the baseline for change detection and reload.
			CsObject = (T)@object.Clone();
			CsObjectClone = (T)@object.Clone();

			Objects.Clear();
		}

		private bool BeforeCreateUpdateRequest()
		{
			// Any stops at the first page that refuses, so later pages are not asked; event
			// subscribers can still cancel by setting Cancel.
			if (GetSaveableViewModels().Any(viewModel => !viewModel.BeforeCreateUpdateRequest()))
			{
				return false;
			}

			var args = new CancelEventArgs();
			BeforeCreateUpdateUpdateRequest?.Invoke(this, args);

			return !args.Cancel;
		}

		private UpdateRequest CreateUpdateRequest()
		{
			var request = new UpdateRequest();

			BeginSave(CsObject, request);

			foreach (var page in GetSaveableViewModels())
			{
				SavePage(page, request);
			}

			FinalizeSave(CsObject, request);

			// The main object is added only when it is new or differs from the baseline; pages may
			// already have added their own objects to the request.
			if (CsObject.IsNew() || !CsObjectEqualityComparer.Default.Equals(CsObject, CsObjectClone))
			{
				request.UpdateRequestObjects.Add(CsObject.ToUpdateRequestObject());
			}

			OnCreateUpdateRequest(request);

			return request;
		}

		/// <param name="processContext">
		/// Determines whether to process
		/// <see cref="CSObjectViewContext{TObject}"/> instance provided with
		/// <see cref="Context"/> property.
		/// </param>
		private void LoadInternal(T @object, bool processContext)
		{
			try
			{
				// The flags are also restored in finally, so a Load that throws still leaves
				// IsLoading false and IsLoaded true.
				IsLoaded = false;
				IsLoading = true;

				ResetCancellationTokenSource();

				Objects.Clear();

				CsObject = null;
				CsObjectClone = null;

				ResetIsLoaded();

				BeforeLoad();
				Load(@object);

				if (processContext)
				{
					LoadContext();
				}
			}
			finally
			{
				IsLoaded = true;
				IsLoading = false;
			}
		}

		private void OnDatabaseUpdated(DatabaseUpdatedEventArgs e)
		{
			DatabaseUpdated?.Invoke(this, e);
		}

		private void OnObjectCreated(CsObjectEventEventArgs<T> e)
		{
			ObjectCreated?.Invoke(this, e);
		}

		protected virtual void LoadContext()
		{

		}

		protected virtual void OnCreateUpdateRequest(UpdateRequest updateRequest)
		{

		}

		protected virtual void OnSavePage(ICscPageViewModel page, T resource, UpdateRequest updateRequest)
		{

		}

		private void ResetIsLoaded()
		{
			foreach (var item in PageViewModelInfos)
			{
				var csPage = item.Value.ViewModel as ICSObjectPageViewModel;
				if (csPage != null)
				{
					csPage.IsLoaded = false;
				}
			}
		}

		private void RunActions()
		{
			foreach (var action in OnApply)
			{
				// Each action's exception is traced and swallowed, so one failing action neither
				// stops the others nor turns the save into a failure.
				try
				{
					action();
				}
				catch (Exception exception)
				{
					Trace.Write(exception);
				}
			}
		}

		private void SavePage(ICscPageViewModel page, UpdateRequest updateRequest)
		{
			var csObject = page as ICSObjectPageViewModel;
			if (csObject != null)
			{
				// Only pages of this kind write into the request, but the OnSavePage hook runs for
				// every page.
				csObject.Save(CsObject, updateRequest);
			}

			OnSavePage(page, CsObject, updateRequest);
		}
	}

	/// <summary>
	/// Carries one server update request, its result and the database it targeted for the
	/// DatabaseUpdated event.
	/// </summary>
	public class DatabaseUpdatedEventArgs : EventArgs
	{
		public DatabaseUpdatedEventArgs(CentralServer.UpdateRequest request, DatabaseType databaseType, UpdateResult result)
		{
			UpdateRequest = request;
			DatabaseType = databaseType;
			UpdateResult = result;
		}

		public CentralServer.UpdateRequest UpdateRequest { get; }

		public UpdateResult UpdateResult { get; }

		public DatabaseType DatabaseType { get; }
	}

	/// <summary>
	/// Carries the object created by CreateObject for the ObjectCreated event.
	/// </summary>
	public class CsObjectEventEventArgs<T> : EventArgs where T : ICSObject
	{
		public CsObjectEventEventArgs(T csObject)
		{
			CsObject = csObject;
		}

		public T CsObject { get; }
	}
}
