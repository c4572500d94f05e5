/*
 * Grid model for the hidden columns, which the Add command takes from.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.TableViews {

  public class AvailableColumnsViewModel : GridViewModel<TableColumnsGridItem> {

    public AvailableColumnsViewModel() : base(null) { }

  }

}
