using VMSManagedDevices.Serialization.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Display wrapper around one MessageHandler. Most getters read through MessageHandler, so it
    /// must be set before they are used.
    /// </summary>
    public sealed class MessageHandlerListItem : PropertyChangedNotifier
    {
        /// <summary>
        /// Gets the Name value with HTML tags escaped. This is the 
        /// text that is expected to be shown in the message grid row from the viewmodel.
        /// </summary>
        public string HtmlText
        {
            get
            { 
                // A null name stays null. Otherwise tags are escaped so the HTML-drawn cell shows
                // the name as literal text.
                var name = MessageHandler.Name;

                if (name == null)
                    return null;

                return DxHtmlTools.EscapeHtmlTags(name);
            
            }
        }

        public MessageSource? MessageSource
        {
            get
            {
                // Null when the handler has no message linked.
                if (MessageHandler.Message == null)
                    return null;

                return MessageHandler.Message.Source;
            }
        }

        public bool? IsEnabled
        {
            get
            {
                // The only getter that tolerates a missing handler. It yields null instead of
                // throwing.
                if (MessageHandler == null)
                    return null;

                return MessageHandler.IsEnabled;
            }
        }

        // the message handler that is linked to this listItem
        public MessageHandler MessageHandler { get; set; }

        // the image type that will be displayed next to the text
        public ImageType ImageType { get; set; }

        // public string Id that is the uid of the linked message handler
        public string Id
        {
            get
            {
                return MessageHandler.Uid;
            }
        }

         public string ParentId { get; set; }
    }
}
