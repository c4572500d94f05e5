using Csc.Data;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Node of an item tree: a category node (not selectable) or an item under it. ParentId holds
    /// the Id of the parent node, null for a root.
    /// </summary>
    public class ItemDescriptionTreeGridItem : ValidatableGridItem
    {
        public ItemDescriptionTreeGridItem(object id, string text, ImageType imageType, string description, object parentId, bool isSelectable)
        {
            Id = id;
            Text = text;
            ImageType = imageType;
            Description = description;
            ParentId = parentId;
            IsSelectable = isSelectable;
        }

        public object Id { get; private set; }

        public object ParentId { get; private set; }

        public string Text { get; private set; }

        public string Description { get; private set; }

        public ImageType ImageType { get; private set; }

        /// <summary>
        /// False for a category node, which can't be picked.
        /// </summary>
        public bool IsSelectable { get; private set; }
    }
}
