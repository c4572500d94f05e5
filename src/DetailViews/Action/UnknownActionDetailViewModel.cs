using CentralServer;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of an action whose type is not chosen yet; it has no type-specific parameters.
    /// </summary>
    public class UnknownActionDetailViewModel : ActionDetailViewModel
    {
        public UnknownActionDetailViewModel() : base(ActionTypes.Invalid, UseOption.OnEditorLostFocus)
        {
        }
    }
}
