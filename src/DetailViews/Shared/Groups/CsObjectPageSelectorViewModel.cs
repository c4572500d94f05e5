/*
 * Loads the relation records that link the current object to other resources, offers candidate
 * resources for selection, and turns selection changes into relation create and delete requests.
 * Four constructor delegates set which end of a Relation holds the current object and which holds
 * the assigned resource, so subclasses differ only in those choices. Load stores the object and
 * its matching relations, which Save later uses, so Load must run before Save. Save reads the
 * added and removed ids from GetChanges.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
	using System;
    using System.Collections.Generic;
	using System.Linq;

    using Garvanex.Controls;
    using Csc.Data;
    using Garvanex.Shell.Data;

    using Common;

	using CentralServer;

	using ClientResources = Csc.Resources;

	public abstract class CsObjectPageSelectorViewModel : ResourceSelectorViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Picks the relation end that must equal the current object's Id for a loaded relation to
        /// be kept.
        /// </summary>
        readonly Func<Relation, int> _relationIdentifierGetter;
		readonly Action<Relation, int, int> _relationIdentifiersSetter;
		/// <summary>
		/// Candidate filter; when null, Load offers no candidates at all.
		/// </summary>
		readonly Func<IResource, bool> _resourceIncludedGetter;
		readonly Func<Relation, int> _selectedResourceIdGetter;

		IList<Relation> _relations;
		ICSObject _resource;

		protected CsObjectPageSelectorViewModel(Func<IResource, bool> resourceIncludedGetter,
			Func<Relation, int> relationIdentifierGetter,
			Func<Relation, int> selectedResourceIdGetter,
			Action<Relation, int, int> relationIdentifiersSetter)
		{
			_resourceIncludedGetter = resourceIncludedGetter;
			_relationIdentifierGetter = relationIdentifierGetter;
			_selectedResourceIdGetter = selectedResourceIdGetter;
			_relationIdentifiersSetter = relationIdentifiersSetter;
		}

		public ICSObject Resource => _resource;

		public virtual void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
		{
			_resource = resource;

			// A null response gives an empty relation list. Otherwise only relations whose
			// identifier end equals the current Id are kept.
			_relations = response != null
                ? new List<Relation>(response.GetCsObjects<Relation>()
                    .Where(x => _relationIdentifierGetter(x) == _resource.Id))
				: new List<Relation>();

			// The current object is never its own candidate. Candidates are sorted by type, then
			// title with the default comparer, then Id, so ties keep a stable order.
			var allGroups = _resourceIncludedGetter != null
                ? GetData(resource).Where(x => _resourceIncludedGetter(x) && (x.Id != _resource.Id))
                    .OrderBy(x => x.Type)
					.ThenBy(x => x.Title, UiGlobals.Comparers.DefaultStringComparer)
					.ThenBy(x => x.Id)
					.ToList()
				: new List<IResource>();

			// The other end of each kept relation becomes the initial selection passed to
			// base.Load with the candidate list.
			var assignedGroupIds = new List<int>(_relations.Select(x => _selectedResourceIdGetter(x)));
			base.Load(allGroups, assignedGroupIds);
		}

		public virtual void Save(CentralServer.ICSObject resource, DetailViews.UpdateRequest request)
		{
			IList<int> added;
			IList<int> removed;
			GetChanges(out added, out removed);

			foreach (var id in added)
			{
				// Each added id gets a new relation with the next id from the session generator
				// and the database type of the resource passed to Save.
				var relation = new Relation { Id = Globals.CurrentSession.IdGenerator.GetNextId(), DatabaseType = resource.DatabaseType };
				_relationIdentifiersSetter(relation, _resource.Id, id);

				var request1 = new UpdateRequestObject(RequestOperationType.CreateValue, relation);
				request.UpdateRequestObjects.Add(request1);
			}

			foreach (var id in removed)
			{
				// First throws if no loaded relation has this id. If several relations share it,
				// only the first one is deleted.
				var relation = _relations.First(x => _selectedResourceIdGetter(x) == id);

				var request1 = new UpdateRequestObject(RequestOperationType.DeleteValue, relation);
				request.UpdateRequestObjects.Add(request1);
			}
		}

		public override void FillObjectRequest(CentralServer.ObjectRequestEx request)
		{
			request.RequestObjectType(CentralServer.CSObjectTypes.Relations);
		}

		public virtual IEnumerable<CentralServer.IResource> GetData(CentralServer.ICSObject resource)
		{
			return Globals.CurrentSession.DataReader.GetData<Resource>(resource.DatabaseType).Values;
		}
	}

	/// <summary>
	/// The current object is the parent of each relation and assigned resources are the children.
	/// </summary>
	public class MembersViewModel : CsObjectPageSelectorViewModel
    {
        public MembersViewModel(CSObjectTypes resourceType)
            : base(ServerModelHelpers.GetMemberFunction(resourceType),
                x => x.ParentId,
                x => x.ChildId,
                (relation, resource, assignedResource) =>
                {
                    relation.ParentId = resource;
                    relation.ChildId = assignedResource;
                })
        {
        }
    }

    /// <summary>
    /// The roles are the reverse of MembersViewModel: the current object is the child and assigned
    /// resources are the parents.
    /// </summary>
    public class MembershipViewModel : CsObjectPageSelectorViewModel
    {
        public MembershipViewModel(CSObjectTypes resourceType)
            : base(ServerModelHelpers.GetMembershipFunction(resourceType),
                x => x.ChildId,
                x => x.ParentId,
                (relation, resource, assignedResource) =>
                {
                    relation.ParentId = assignedResource;
                    relation.ChildId = resource;
                })
        {
        }
    }
}
