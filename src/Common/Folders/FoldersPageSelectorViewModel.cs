/*
 * Base for pages that choose which resources are linked to the current object through
 * UserFolderRelation records. Subclasses pass four delegates. They say which relation id must
 * match the current object, which id is the selected resource, which resources may be offered, and
 * how a new relation's two ids are filled. Load must run before Save. Load keeps the object and
 * its matching relations, builds the sorted candidate list and the preselected ids, and hands both
 * to the base selector. Save takes the added and removed ids from the base and turns them into
 * insert and delete request objects. FillObjectRequest asks for UserFolderRelation objects so that
 * the response passed to Load contains them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using static Garvanex.Controls.UiGlobals;
using Csc.Data;
using Garvanex.Shell.Views.DetailViews;
using UpdateRequest = Garvanex.Shell.Views.DetailViews.UpdateRequest;

namespace Garvanex.Shell.Views.Common.Folders
{
    public abstract class FoldersPageSelectorViewModel : ResourceSelectorViewModel, ICSObjectPageViewModel
    {
        #region Variables

        /// <summary>
        /// Reads the relation id that must equal the current object's Id for the relation to count
        /// as one of its links.
        /// </summary>
        private readonly Func<UserFolderRelation, int> _relationIdentifierGetter;
        /// <summary>
        /// Called as (relation, current object id, selected resource id) to fill a newly created
        /// relation.
        /// </summary>
        private readonly Action<UserFolderRelation, int, int> _relationIdentifiersSetter;
        /// <summary>
        /// Decides which resources are offered. If it is null, Load offers no candidates at all.
        /// </summary>
        private readonly Func<IResource, bool> _resourceIncludedGetter;
        /// <summary>
        /// Reads the selected-resource id of a relation. It is used both for preselection and to
        /// find the relation to delete.
        /// </summary>
        private readonly Func<UserFolderRelation, int> _selectedResourceIdGetter;
        /// <summary>
        /// Assigned only by Load. Save reads it to find the relations to delete.
        /// </summary>
        private IList<UserFolderRelation> _relations;

        #endregion

        #region Constructors

        protected FoldersPageSelectorViewModel(Func<IResource, bool> resourceIncludedGetter, Func<UserFolderRelation, int> relationIdentifierGetter, Func<UserFolderRelation, int> selectedResourceIdGetter, Action<UserFolderRelation, int, int> relationIdentifiersSetter)
        {
            _resourceIncludedGetter = resourceIncludedGetter;
            _relationIdentifierGetter = relationIdentifierGetter;
            _selectedResourceIdGetter = selectedResourceIdGetter;
            _relationIdentifiersSetter = relationIdentifiersSetter;
        }

        #endregion

        #region Public members

        #region ICSObjectPageViewModel

        public ICSObject Resource { get; private set; }

        /// <summary>
        /// A null response yields no relations, so nothing is preselected. The current object is
        /// always left out of its own candidate list. Candidates are ordered by Type, then Title,
        /// then Id. For example, two same-type resources both titled "A" with ids 7 and 3 come out
        /// as 3 and then 7.
        /// </summary>
        public virtual void Load(ICSObject resource, ObjectResult response)
        {
            Resource = resource;

            // --- Relations
            _relations = response != null
                ? new List<UserFolderRelation>(response.GetCsObjects<UserFolderRelation>().Where(x => _relationIdentifierGetter(x) == Resource.Id))
                : new List<UserFolderRelation>();

            // --- Items
            var items = _resourceIncludedGetter != null
                ? GetData(resource)
                    .Where(x => _resourceIncludedGetter(x) && x.Id != Resource.Id)
                    .OrderBy(x => x.Type)
                    .ThenBy(x => x.Title, Comparers.DefaultStringComparer)
                    .ThenBy(x => x.Id)
                    .ToList()
                : new List<IResource>();

            // --- Dynamics
            var dynamics = new List<int>(_relations.Select(x => _selectedResourceIdGetter(x)));

            // --- Load
            base.Load(items, dynamics);
        }

        /// <summary>
        /// Each added id becomes a new relation with a fresh session-generated Id and the database
        /// type of the passed resource. Its owner side is set to the Resource stored by Load, not
        /// the argument.
        /// </summary>
        public virtual void Save(ICSObject resource, UpdateRequest request)
        {
            IList<int> resourcesAdded, resourcesRemoved;
            GetChanges(out resourcesAdded, out resourcesRemoved);

            foreach (var groupId in resourcesAdded)
            {
                var relation = new UserFolderRelation
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    DatabaseType = resource.DatabaseType
                };
                _relationIdentifiersSetter(relation, Resource.Id, groupId);
                var item = new UpdateRequestObject(RequestOperationType.Insert, relation);
                request.UpdateRequestObjects.Add(item);
            }

            foreach (var id in resourcesRemoved)
            {
                // First throws if no loaded relation has this selected id, so every removed id
                // must come from relations read in Load. If several match, only the first is
                // deleted.
                var relation = _relations.First(x => _selectedResourceIdGetter(x) == id);
                var item = new UpdateRequestObject(RequestOperationType.Delete, relation);
                request.UpdateRequestObjects.Add(item);
            }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.UserFolderRelation);
        }

        /// <summary>
        /// By default this returns every Resource of the object's database type. Subclasses may
        /// override it to narrow the candidate source before the include filter runs.
        /// </summary>
        public virtual IEnumerable<IResource> GetData(ICSObject resource)
        {
            return Globals.CurrentSession.DataReader.GetData<Resource>(resource.DatabaseType).Values;
        }

        #endregion

        #endregion
    }
}
