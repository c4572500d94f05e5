/*
 * A read-only, single-select tree list of messages with time, source and HTML text columns. The
 * constructor configures the columns created by the designer, styles the tree and wires its event
 * handlers. Binding a view model points both the tree and a TreeListHandler at that grid view
 * model and then calls PushCurrent; unbinding clears both. Each node's state image comes from its
 * record when that record is a MessageHandlerElementListItem.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    public partial class MessagesTreeListView : Csc.Views.Grids.TreeListViewBase
    {
        private readonly TreeListHandler _treeHandler;
        
        /// <summary>
        /// Public constructor to define component-bindings for the View. 
        /// </summary>
        public MessagesTreeListView()
        {
            InitializeComponent();

            // The handler is created after InitializeComponent, so it wraps the tree once the tree
            // is configured.
            _treeHandler = new TreeListHandler(_tree);

            _tree.ApplyUiStyle(Ui.ControlStyles.CompactTreeGridStyle);
            _tree.SetDefaultRowHeight();

            _tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            _tree.OptionsBehavior.AllowExpandOnDblClick = true;
            _tree.OptionsView.ShowButtons = true;

            _tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;

            _tree
                .SingleSelect()
                .Readonly()              
                .CapitalizeColumnCaptions()
                .AutoFit();  //the left over space goes to the last column

            _tree.IsHotTrackEnabled = true;

            // This image collection also backs the GetStateImage lookup and the HTML editor, so
            // one index means the same icon everywhere.
            _tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;

            _tree.GetStateImage += _tree_GetStateImage;

            ViewModelBinding += TracksListView_ViewModelBinding;
            ViewModelUnbinding += TracksListView_ViewModelUnbinding;

            // Sorts the message column by the text it displays rather than by the raw value.
            _text.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            _htmlTextEdit.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
         
            _time.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            // Time and source cells are formatted by shared custom formatters for dates and enum
            // display names.
            _time.Format.Format = Globals.Formatters.GeneralDateTimeFormatter;

            _source.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            _source.Format.Format = Globals.Formatters.EnumDisplayNameFormatter;

            AutoExpand = false;
            _tree.TopVisibleNodeIndexChanged += _tree_TopVisibleNodeIndexChanged;
            // Keeps the same top row and focused node when the data changes.
            _tree.KeepTopVisibleNode = true;
            _tree.KeepFocusedNode = true;
        }

        private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
        }

        private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var item = _tree.GetDataRecordByNode(e.Node) as MessageHandlerElementListItem;

            // Records of any other type, or no record, keep the default state image.
            if (item == null)
            {
                return;
            }

            e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
        }

        private void _tree_TopVisibleNodeIndexChanged(object sender, EventArgs e)
        {

        }

        private void TracksListView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (Csc.Views.Grids.IBaseGridViewModel)base.ViewModel;
            // The tree shows ItemsSource while the handler receives the whole view model;
            // PushCurrent is called only after both are set.
            _tree.DataSource = vm.ItemsSource;
            _treeHandler.DataSource = vm;
            _treeHandler.PushCurrent();
        }

        private void TracksListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var vm = (Csc.Views.Grids.IBaseGridViewModel)base.ViewModel;
            // Detaches the handler before the tree, the reverse of the binding order.
            _treeHandler.DataSource = null;
            _tree.DataSource = null;
        }
    }
}
