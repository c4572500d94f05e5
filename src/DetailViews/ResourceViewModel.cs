/*
 * Base view model for resource detail views. At construction it chooses pages from the server
 * model of T: membership, members, user-resource and resource-user pages, plus folders for
 * non-role objects in production. Loading an existing resource builds one ObjectRequestEx, lets
 * every page view model add to it, reads it through the data manager, and keeps the response. Each
 * loadable page is then loaded from that single result. Pages are loaded or unloaded by their
 * IsLoadable flag inside an Initializer scope, and OnLoaded then validates the object.
 */
namespace Garvanex.Shell.Views.DetailViews
{
	using System.Linq;

	using CentralServer;

	using Csc.Data;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Diagnostics;
	using Csc.Infrastructure.Extensions;
	using Csc.Infrastructure.Utililities;
	using Garvanex.Shell.Data;

	public abstract class ResourceViewModel<T> : CSObjectViewModel<T>
		where T : class, IResource, new()
	{
		protected ResourceViewModel(DatabaseType databaseType = default(DatabaseType))
			: base(databaseType)
		{
			var csObjectInfo = ServerModelHelpers.GetCsObjectInfo(typeof(T));

			// Register user profile membership page
			if (ServerModelHelpers.GetMembershipFunction(csObjectInfo.CsObjectType) != null)
			{
				// The page is visible for editable objects, and for the anonymous user even when
				// that user is not editable.
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Membership)
				{
					IsVisibleDelegate = () => IsEditable || CsObject.Id == BuiltInResources.AnonymousUserId
				});
			}

			// Register users page
			if (ServerModelHelpers.GetMemberFunction(csObjectInfo.CsObjectType) != null)
			{
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Members));
			}

			// Register user resource page
			if (ServerModelHelpers.GetVerbs(
					csObjectInfo.CsObjectType,
					ResourceType.None).Any())
			{
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.UserResources)
				{
					IsVisibleDelegate = () => IsEditable || CsObject.Id == BuiltInResources.AnonymousUserId
				});
			}

			// Register resource user page
			if (ServerModelHelpers.GetVerbs(
					ResourceType.None,
					csObjectInfo.CsObjectType).Any())
			{
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ResourceUsers));
			}

			// Register resource folders page
			if (csObjectInfo.CsObjectType != CSObjectTypes.Role
				&& databaseType == DatabaseType.Production)
			{
				// The folder page is loadable only when folders are allowed, so LoadOrUnloadPage
				// skips or unloads it otherwise.
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ResourceFolders)
				{
					IsVisibleDelegate = () => Globals.CurrentSession.IsFoldersAllowed,
					IsLoadableDelegate = () => Globals.CurrentSession.IsFoldersAllowed
				});
			}
		}

		private ObjectResult LastResponse { get; set; }

		public override void ReloadPages()
		{
			using (new Initializer(this))
			{
				UpdateModelInfos();
				LoadOrUnloadPages();
			}
		}

		protected virtual void FillObjectRequestEx(ObjectRequestEx request)
		{
			// Pages whose view model has not been created yet are skipped.
			var models = PageViewModelInfos.Select(x => x.Value.ViewModel).Where(x => x != null);

			foreach (var model in models)
			{
				model.FillObjectRequest(request);
			}
		}

		protected override T GetNewItem()
		{
			var newInstance = base.GetNewItem();

			// A folder id from the context wins; without a context the session default is used.
			newInstance.FolderId = Context?.FolderId ?? Globals.CurrentSession.DefaultFolderId;

			return newInstance;
		}

		protected override void Load(T resource)
		{
			ObjectResult response;
			T item;

			// New objects are not read from the database, so LastResponse becomes null for them.
			if (resource.IsNew())
			{
				response = null;
				item = resource;
			}
			else
			{
				response = ReadFromDatabase(resource);
				// Picks the object with the requested id from the response; item is null if the
				// response holds no such object.
				item = response.GetCsObjects<T>().FirstOrDefault(x => x.Id == resource.Id);
			}

			base.Load(item);

			using (new Initializer(this))
			{
				LastResponse = response;

				// Passes CsObject as set by base.Load, not the local item.
				Load((T)CsObject, response);

				// Flags are refreshed before pages load, so IsLoadable reflects the newly loaded
				// object.
				UpdateModelInfos();
				LoadOrUnloadPages();
			}

			OnLoaded((T)CsObject);
		}

		protected virtual void Load(T resource, ObjectResult response)
		{
		}

		protected override void LoadContext()
		{
			// Select parent group if applicable
			if (Context?.ParentGroup == null)
			{
				return;
			}

			PageViewModelInfo vi;
			
			// Does nothing if the membership page was not registered.
			if (!PageViewModelInfos.TryGetValue(PageViewType.Membership, out vi))
			{
				return;
			}

			var selector = vi.ViewModel as ISelector;
			
			selector?.Select(Context.ParentGroup.Id);
		}

		protected override void LoadOrUnloadPage(PageViewModelInfo vi)
		{
			var viewModel = vi.ViewModel as ICSObjectPageViewModel;
			if (viewModel == null)
			{
				return;
			}

			// A non-loadable page is unloaded only when it is loaded and reports IsUnloadRequired;
			// otherwise it keeps its state.
			if (!vi.IsLoadable)
			{
				if (viewModel.IsLoaded && viewModel.IsUnloadRequired)
				{
					viewModel.IsLoaded = false;
				}

				return;
			}

			// Pages that are already loaded are not reloaded, not even by ReloadPages.
			if (viewModel.IsLoaded)
			{
				return;
			}

			// Every page loads from the shared LastResponse, which is null for a new object.
			viewModel.Load(CsObject, LastResponse);
			viewModel.IsLoaded = true;
		}

		private void LoadOrUnloadPages()
		{
			foreach (var viewModelInfo in PageViewModelInfos)
			{
				LoadOrUnloadPage(viewModelInfo.Value);
			}
		}

		protected virtual void OnLoaded(T resource)
		{
			Validate();
		}

		private ObjectResult ReadFromDatabase(T resource)
		{
			var request = new ObjectRequestEx
			{
				Resources = { resource },
				DatabaseType = DatabaseType
			};

			FillObjectRequestEx(request);

			return Globals.CurrentSession.DataManager.GetObjects(request);
		}
	}
}
