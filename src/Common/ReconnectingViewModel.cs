using System.Diagnostics.CodeAnalysis;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
  /// <summary>
  /// ViewModel for the ReconnectingView
  /// </summary>
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class ReconnectingViewModel : DialogViewModel
  {
    /// <summary>
    /// ViewModel for the 'ReconnectingView'
    /// </summary>
    public ReconnectingViewModel()
    {
      Caption = Resources.ReconnectingViewModel_Caption;

      // No CanExecute delegate is given, so cancelling stays available for as long as the dialog
      // is open.
      CancelCommand = new HardCommand(ExecuteCancelCommand);
    }

    /// <summary>
    /// A command to cancel the reconnection and close the dialog.
    /// </summary>
    public ICommand CancelCommand { get; }

    private void ExecuteCancelCommand()
    {
      // Closing with false reports the dialog as not accepted.
      Close(false);
    }
  }
}
