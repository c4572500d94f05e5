/*
 * Hosts the default editor's designer layout, a separator line and a caption.
 */
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    public partial class DefaultEditorView : CscXtraView
    {
        public DefaultEditorView()
        {
            InitializeComponent();
        }
    }
}
