/*
 * Grid model for the camera rows, with a Create command that starts a new row in the editor and a
 * Delete command that removes the selected rows.
 */
using System.Linq;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
   public class CamioCamerasTableViewModel : GridViewModel<CamioCameraTableItem>
   {
      public CamioCamerasTableViewModel(CamioCamerasPageViewModel parent)
         : base(null)
      {
         Parent = parent;
         DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
         CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
      }

      public ICommand CreateCommand { get; private set; }
      public ICommand DeleteCommand { get; private set; }
      public CamioCamerasPageViewModel Parent { get; private set; }
      private bool CanExecuteCreateCommand()
      {
         return true;
      }

      private bool CanExecuteDeleteCommand()
      {
         // Delete is enabled only while at least one row is selected.
         return GetSelectedItems().Any();
      }
      private void ExecuteCreateCommand()
      {
         // A box is chosen in advance only when exactly one box exists; otherwise BoxId is empty,
         // which matches no box, so the row fails validation until a box is picked. The item goes
         // to the editor only and is added to the table when the editor saves it.
         var item = new CamioCameraTableItem { IsNew = true, BoxId = Parent.CamioBoxes.Count == 1 ? Parent.CamioBoxes.First().Identifier : "", Username = "", ChannelId = 0 };
         Parent.EditorViewModel.Items = new[] { item };
      }

      private void ExecuteDeleteCommand()
      {
         var items = GetSelectedItems().ToList();
         // Removal runs inside the monitor, so the editor receives the remaining selection once
         // all the selected rows are gone.
         using (Parent.UpdateMonitor.Use())
         {
            foreach (CamioCameraTableItem item in items)
            {
               Items.Remove(item);
            }
         }
      }
   }
}
