/*
 * Empty change-tracking view model that binds DefaultEditorView through the View attribute.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    [View(typeof(DefaultEditorView), Cache = true)]
    public class DefaultEditorViewModel : ChangeableViewModel
    {
    }
}
