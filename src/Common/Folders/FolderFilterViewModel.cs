/*
 * Holds the folder table that FolderFilterView hands to its tree on binding.
 */
namespace Garvanex.Shell.Views.Common.Folders
{
  public class FolderFilterViewModel
  {
    public FolderItemsTable2 FolderItemsTable { get; } = new FolderItemsTable2();
  }
}
