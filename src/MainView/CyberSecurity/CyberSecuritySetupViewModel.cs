/*
 * Dialog view model that creates its own CyberSecurityTreeViewModel and exposes OK and Cancel
 * commands. OK closes the dialog with true only after Validate succeeds; otherwise it raises a
 * validation error and leaves the dialog open. Cancel always closes it with false.
 */
using System.Windows;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
   public class CyberSecuritySetupViewModel : DialogViewModel
   {
      /// <summary>
      /// The view attaches to whichever instance is here at binding time and detaches from
      /// whichever is here at unbinding time.
      /// </summary>
      public CyberSecurityTreeViewModel TreeViewModel { get; set; } = new CyberSecurityTreeViewModel();

      public CyberSecuritySetupViewModel()
      {
         Caption = Properties.Resources.CyberSecuritySetupViewModel_CyberSecurity;

         OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
         CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
      }

      public ICommand OkCommand { get; private set; }
      public ICommand CancelCommand { get; private set; }

      protected virtual void ExecuteOkCommand()
      {
         if (!Validate())
         {
            RaiseValidationError();
            return;
         }
         Close(true);
      }

      /// <summary>
      /// Both commands can always run.
      /// </summary>
      protected virtual bool CanExecuteOkCommand()
      {
         return true;
      }

      protected virtual void ExecuteCancelCommand()
      {
         Close(false);
      }

      protected virtual bool CanExecuteCancelCommand()
      {
         return true;
      }

      public override System.Drawing.Bitmap IconBitmap => (System.Drawing.Bitmap)ImageHelper.GetImage16(ImageType.PortalPermission);

   }
}
