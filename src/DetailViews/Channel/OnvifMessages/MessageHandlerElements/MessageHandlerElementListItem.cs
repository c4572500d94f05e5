using Csc.Data;
using Csc.Infrastructure.Tools;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// One row of the message handler's element list: a group header (conditions, attributes) or
    /// an element of the handler. The tree links rows by Id and ParentId.
    /// </summary>
    public abstract class MessageHandlerElementListItem
    {
        protected MessageHandlerElementListItem(MessageHandlerElementListItemType itemType)
        {
            ItemType = itemType;
        }

        public MessageHandlerElementListItemType ItemType { get; }

        /// <summary>
        /// Headers use their item type as Id, so the elements below them can name it as ParentId;
        /// elements use a fresh object.
        /// </summary>
        public virtual object Id { get; } = new object();

        public virtual object ParentId => null;

        /// <summary>
        /// Set on an element made by an Add command until its editor saves it.
        /// </summary>
        public bool IsNew { get; set; }

        public abstract string Text { get; }

        public virtual string XPath => null;

        public abstract ImageType ImageType { get; }

        public string HtmlText => Text == null ? null : DxHtmlTools.EscapeHtmlTags(Text);

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
