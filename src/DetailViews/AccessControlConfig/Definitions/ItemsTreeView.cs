/*
 * Shows an ItemsTable view model's items as a read-only, filterable hierarchy, linking rows by Id
 * and ParentId and drawing the name and info columns as HTML with 16-pixel images. The constructor
 * configures the tree once; binding a view model sets the data source and hands the model to a
 * grid handler, and unbinding clears control bindings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
	/// <summary>
	/// Cvi pregled.
	/// </summary>
	public partial class ItemsTreeView : Garvanex.Controls.Controls.CscXtraView
	{
		/// <summary>
		/// Created once in the constructor around _tree and reused for every view model bound
		/// later.
		/// </summary>
		private readonly TreeListBaseGridViewModelHandler _treeListHandler;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ItemsTreeView()
		{
			//
			// Инициализация компонент.
			//
			this.InitializeComponent();
			ViewModelBinding += this.OnViewModelBinding;
			ViewModelUnbinding += this.OnViewModelUnbinding;

			//
			// Инициализация элементов грида.
			//
			_textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			_textEdit.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

			_optionsEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			_optionsEdit.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

			_tree.IsHotTrackEnabled = true;

			_tree.ShowCheckboxInHeader = false;
			_tree.OptionsView.ShowButtons = true;
			_tree.OptionsView.ShowIndicator = false;
			_tree.OptionsView.ShowRoot = true;

			_tree.Padding = new Padding(5);
			_tree.OptionsBehavior.AllowRecursiveNodeChecking = false;
            // With a null root value, items whose ParentId is null become the top-level nodes.
            _tree.RootValue = null;
			_tree.KeepFocusedNode = true;
			_tree.AutoExpand = true;
			_tree.AutoRestoreNodesState = AutoRestoreNodesState.DoNotApply | AutoRestoreNodesState.ApplyFocusedNode | AutoRestoreNodesState.ApplyExpandedNodes;

			// 
			// Включение поиска 
			// 
			_tree.OptionsBehavior.EnableFiltering = true;

			_treeListHandler = new TreeListBaseGridViewModelHandler(_tree);
		}

		private void OnViewModelBinding(object sender, System.EventArgs e)
		{
			// The cast assumes the bound model is an ItemsTable; any other type throws
			// InvalidCastException here.
			var model = (ItemsTable) this.ViewModel;

			_tree.DataSource = model.ItemsSource;

            _treeListHandler.ViewModel = model;
			// Called only after both the data source and the handler's model are set, so it acts
			// on the newly bound data.
			_treeListHandler.PushCurrent();
		}

		private void OnViewModelUnbinding(object sender, System.EventArgs e)
		{
			ControlBindings.Clear();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.XtraEditors.BaseEdit ItemsErrorHolder
		{
			get { return _itemsErrorHolder; }
		}
	}
}
