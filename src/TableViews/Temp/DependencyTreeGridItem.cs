using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Temp
{
    /// <summary>
    /// One row of the dependency tree the server gives for a deletion: the object, the object it
    /// hangs under and what the deletion does to it.
    /// </summary>
    public class DependencyTreeGridItem
    {
        public DependencyTreeGridItem(ObjectResult.Dependency dependency, IReadOnlyEntitySet cache)
        {
            Dependency = dependency;
            Id = dependency.ObjectId.Id;
            // A requested object has no parent; it is a root of the tree.
            ParentId = dependency.ParentObjectId.Equals(default(CsId)) ? (int?)null : dependency.ParentObjectId.Id;
            ObjectType = dependency.ObjectId.ObjectType;

            // The object the server sent, else the session's copy of it.
            ICSObject csObject = dependency.Object;
            if (csObject == null && cache != null
                && ServerDataExtensions.CsObjectInfoMapByCsObjectTypes.TryGetValue(ObjectType, out CsObjectInfo info)
                && cache.TryGetItem(info.Type, Id, out object cached))
            {
                csObject = cached as ICSObject;
            }

            Object = csObject;
            ImageType = csObject?.GetImageType() ?? default(ImageType);
            DisplayText = (csObject as IResource)?.Title ?? $"{ObjectType} {Id}";
            Status = GetInitialStatus(dependency, csObject);
        }

        public ObjectResult.Dependency Dependency { get; }

        public int Id { get; }

        public int? ParentId { get; }

        public CSObjectTypes ObjectType { get; }

        public ICSObject Object { get; }

        public ImageType ImageType { get; }

        public string DisplayText { get; }

        public DependencyItemStatus Status { get; set; }

        /// <summary>
        /// An object changed by the deletion is affected; one deleted with it is deletable unless
        /// it is a system object.
        /// </summary>
        private static DependencyItemStatus GetInitialStatus(ObjectResult.Dependency dependency, ICSObject csObject)
        {
            if (dependency.Type == ObjectResult.DependencyType.Affected)
            {
                return DependencyItemStatus.Affected;
            }

            if (csObject != null && csObject.IsSystemObject)
            {
                return DependencyItemStatus.Blocker;
            }

            return DependencyItemStatus.Deletable;
        }
    }
}
