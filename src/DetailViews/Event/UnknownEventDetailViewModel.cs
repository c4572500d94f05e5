/*
 * The detail view model for events of the `Unknown` type, validated when an editor loses focus.
 */
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  public class UnknownEventDetailViewModel : EventDetailViewModel
  {
    public UnknownEventDetailViewModel() : base(CentralServer.EventTypes.Unknown, UseOption.OnEditorLostFocus)
    { }
  }
}
