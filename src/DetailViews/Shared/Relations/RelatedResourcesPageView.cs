/*
 * Shows, read-only, the resources that the current object is parent of in relation records. The
 * view hands the view model's items model to its tree list on binding, detaches it on unbinding
 * and forwards searches to the tree. Load gathers child ids, resolves each from the session cache
 * or a placeholder, sorts them by the default resource order and refills the list.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Relations
{
	using System;
	using System.Linq;
    using Common;
    using Csc.Data;
    using Csc.Infrastructure.Bindings;
    using Garvanex.Shell.Helpers;

    public partial class RelatedResourcesPageView : Garvanex.Controls.Controls.CscXtraView, ISearchable
	{
		CsObjectTreeListView _treeList;

		public RelatedResourcesPageView()
		{
			InitializeComponent();

			ViewModelType = typeof(RelatedResourcesPageViewModel);

			ViewModelBinding += RelationsPageView_ViewModelBinding;
			ViewModelUnbinding += RelationsPageView_ViewModelUnbinding;
		}

		void RelationsPageView_ViewModelUnbinding(object sender, EventArgs e)
		{
            // Detaches the items model from the tree list before the bindings are cleared.
            _treeList.ViewModel = null;
			ControlBindings.Clear();
		}

		void RelationsPageView_ViewModelBinding(object sender, EventArgs e)
		{
			RelatedResourcesPageViewModel viewModel = (RelatedResourcesPageViewModel)ViewModel;

			_treeList.ViewModel = viewModel.ItemsModel;
		}

		public void Search(string criteria)
		{
			_treeList.Search(criteria);
		}
	}

	public class RelatedResourcesPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		CentralServer.ICSObject _resource;

		public RelatedResourcesPageViewModel()
		{
			ItemsModel = new CsObjectsGridViewModel(null);
		}

		public CsObjectsGridViewModel ItemsModel { get; private set; }

		public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
		{
			_resource = resource;
			// The list is cleared and refilled while list-changed events are suspended, until the
			// using block ends.
			using (ItemsModel.Items.SuspendListChangedEvents())
			{
				ItemsModel.Items.Clear();

				if (response != null)
				{
					// A set, so a child referenced by several relations is listed once.
					var relatedGroupIds = new System.Collections.Generic.HashSet<int>();

					foreach (var csRelation in response.GetCsObjects<CentralServer.Relation>())
					{
						// Only relations where this object is the parent count. Relations where it
						// is the child are ignored.
						if (csRelation.ParentId == resource.Id)
						{
							relatedGroupIds.Add(csRelation.ChildId);
						}
					}

					var lookup = Globals.CurrentSession.DataReader.Cache;

					var resources = new System.Collections.Generic.List<CentralServer.Resource>(
						relatedGroupIds.Select(id =>
						{
							var res = lookup.GetItemOrDefault<CentralServer.Resource>(id);
							if (res == null)
							{
								// An id missing from the cache still gets a row, titled from the
								// id with the missing-resource formatter.
								res = new CentralServer.Resource { Id = id, Title = id.ComposeTitleWithId(FormatterCollection.ResourceDisplayNameFormatterMissing) };
							}

							return res;
						}));

					var sortOrder = Globals.CurrentSession.DataReader.GetLookupData(CentralServer.DatabaseType.Local).GetDefaultResourceSortOrder();
					// Orders the rows by resource id using the default sort order dictionary from
					// the local lookup data.
					resources.SortByDictionary(res => res.Id, sortOrder);

					foreach (var related in resources)
					{
						ItemsModel.Items.Add(new CsTreeGridItem(related));
					}
				}
			}

			ResetChanges();
			UpdateState();
		}

		/// <summary>
		/// The page is display-only, so it adds nothing to the update request.
		/// </summary>
		public void Save(CentralServer.ICSObject resource, UpdateRequest request)
		{
		}

		public override void FillObjectRequest(CentralServer.ObjectRequestEx request)
		{
			request.RequestObjectType(CentralServer.CSObjectTypes.Relations);
		}
	}
}
