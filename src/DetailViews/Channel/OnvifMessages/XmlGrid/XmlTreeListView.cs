/*
 * Tree list control for hierarchical rows drawn as HTML text. The constructor configures the
 * designer-built tree for read-only, single-select, auto-expanding display. Binding a grid view
 * model points the tree at its items source and a TreeListHandler at the view model itself, and
 * unbinding clears both. Node icons come from each MessageHandlerElementListItem's ImageType,
 * looked up in the shared 16-pixel image store.
 */
using System;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements;
using Csc.Views.Grids;
using DevExpress.XtraTreeList;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
  public partial class XmlTreeListView : TreeListViewBase
  {
    private readonly TreeListHandler _treeHandler;

    public XmlTreeListView()
    {
      InitializeComponent();

      _treeHandler = new TreeListHandler(_tree);
      _tree.SetDefaultRowHeight();

      _tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
      _tree.OptionsBehavior.AllowExpandOnDblClick = true;
      _tree.OptionsView.ShowButtons = true;
      _tree.OptionsView.ShowColumns = false;
      _tree.OptionsFilter.FilterMode = FilterMode.Smart;
      _tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;

      _tree.SingleSelect().Readonly().CapitalizeColumnCaptions().AutoFit();
      _tree.IsHotTrackEnabled = true;

      _tree.StateImageList = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
      _tree.GetStateImage += this._tree_GetStateImage;

      ViewModelBinding += TracksListView_ViewModelBinding;
      ViewModelUnbinding += TracksListView_ViewModelUnbinding;

      // Uses the same collection as the state images, so images embedded in HTML text and node
      // icons come from one set.
      _htmlEdit.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;

      AutoExpand = true;
    }

    private void _tree_GetNodeDisplayValue(
      object sender,
      GetNodeDisplayValueEventArgs e)
    {
    }

    private void _tree_GetStateImage(
      object sender,
      GetStateImageEventArgs e)
    {
      // Rows of any other type keep the tree's default image.
      if (!(_tree.GetDataRecordByNode(e.Node) is MessageHandlerElementListItem dataRecordByNode))
        return;
      
      e.NodeImageIndex = Garvanex.Controls.UiGlobals.ImageStore16.IndexOf(dataRecordByNode.ImageType);
    }

    private void TracksListView_ViewModelBinding(
      object sender,
      EventArgs e)
    {
      IBaseGridViewModel viewModel = (IBaseGridViewModel) this.ViewModel;
      _tree.DataSource = (object) ((IBindingSourceService) viewModel).ItemsSource;
      this._treeHandler.DataSource = (object) viewModel;
      // Runs after both data sources are set, so it acts on the new binding.
      this._treeHandler.PushCurrent();
    }

    private void TracksListView_ViewModelUnbinding(
      object sender,
      EventArgs e)
    {
      IBaseGridViewModel viewModel = (IBaseGridViewModel) this.ViewModel;
      // The handler is detached before the tree loses its data source.
      this._treeHandler.DataSource = (object) null;
      _tree.DataSource = (object) null;
    }
  }
}
