/*
 * Shows a folder tree beneath a header holding a caption and a search box. Each SearchTextChanged
 * from the search box passes its search string to the tree's Search method. When a view model
 * binds, the tree receives that model's folder table, and unbinding clears the control bindings.
 */
using System;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.Folders
{
	public partial class FolderFilterView : CscXtraView, ISearchable
	{

		public FolderFilterView()
		{
			InitializeComponent();
			ViewModelType = typeof(FolderFilterViewModel);
  ViewModelBinding += new EventHandler(FolderFilterView_ViewModelBinding);
  ViewModelUnbinding += new EventHandler(FolderFilterView_ViewModelUnbinding);
			_searchControl.SearchTextChanged += new EventHandler<Garvanex.Controls.Controls.SearchTextChangedEventArgs>(_search_SearchTextChanged);
		}

		public CscSearchControl SearchControl
		{
			get	{ return _searchControl; }
		}

  public void Search(string criteria)	{	_searchControl.SearchText = criteria;	}

  #region Controls Events

  private void _search_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			_treeListView.Search(e.SearchString);
		}


		#endregion


    #region ViewModel Callbaks

    private void FolderFilterView_ViewModelBinding(object sender, EventArgs e)
    {

      // The cast throws InvalidCastException unless the bound view model is a
      // FolderFilterViewModel, the type the constructor declares.
      FolderFilterViewModel vm = (FolderFilterViewModel)ViewModel;

      _treeListView.ViewModel = vm.FolderItemsTable;
    }

    private void FolderFilterView_ViewModelUnbinding(object sender, EventArgs e)
    {
      ControlBindings.Clear();
    }

    #endregion


  }
}
