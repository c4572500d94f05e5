/*
 * Grid view model holding OpcTableItem rows, built with null base argument.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Shared.Opc
{
  public class OpcItemTable : GridViewModel<OpcTableItem>
  {
    public OpcItemTable() : base(null)
    {
    }
  }
}
