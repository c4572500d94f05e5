using Garvanex.Controls.Controls;

namespace Csc.Views
{
    /// <summary>
    /// Base of the detail views: the bindings a derived view adds while binding its view model are
    /// all dropped when the view model is unbound, so the next view model starts clean.
    /// </summary>
    public class DetailView : CscXtraView
    {
        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            base.UnbindViewModel();
        }
    }
}
