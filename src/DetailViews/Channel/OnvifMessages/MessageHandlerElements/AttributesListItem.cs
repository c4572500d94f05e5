/*
 * A fixed header row with no parent, a folder icon and constant text, under which the tree nests
 * the handler's value rows.
 */
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// The header row above the handler's attributes and values.
    /// </summary>
    public class AttributesListItem : MessageHandlerElementListItem
    {
        public AttributesListItem()
            : base(MessageHandlerElementListItemType.Attributes)
        {
        }

        /// <summary>
        /// Matches the ParentId that every ValueListItem returns, which links the values to this
        /// row.
        /// </summary>
        public override object Id => MessageHandlerElementListItemType.Attributes;

        public override string Text => "Attributes";

        public override ImageType ImageType => ImageType.Folder;
    }
}
