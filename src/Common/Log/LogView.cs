/*
 * Shows log entries in a read-only tree list, colouring each row by the severity of its log line
 * and letting the user search, copy and toggle auto refresh or autoscroll from a context menu. The
 * grid starts on an empty placeholder list and switches to the bound LogViewModel's Items when a
 * view model is bound, then drops its data source on unbinding. Search text from the header is
 * parsed into _searchStrings and applied by refiltering, which runs _tree_FilterNode for the
 * nodes. Copying, from Ctrl+C or the menu, always writes whole root entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.GlyphSkinnedMemoEdit;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Common.Log
{
    using DevExpress.Utils.Menu;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Menu;
    using DevExpress.XtraTreeList.Nodes;

    public class LogView : CscXtraView, Csc.Infrastructure.Bindings.IDialogView
    {
        /// <summary>
        /// Placeholder data source set in the constructor until LogView_ViewModelBinding replaces
        /// it with the view model's Items.
        /// </summary>
        private readonly BindingList<LogTreeItem> _logTreeItems = new BindingList<LogTreeItem>();
        /// <summary>
        /// Starts true, is recomputed on every scroll by TopVisibleNodeIndexChanged and is flipped
        /// by the Autoscroll menu item, which shows it as its check state.
        /// </summary>
        private bool _autoScroll = true;
        private bool _autoExpand;
        /// <summary>
        /// Null means no search is active, and _tree_FilterNode then leaves the tree list's own
        /// filtering in place.
        /// </summary>
        private string[] _searchStrings;

        private IContainer components;
        private CscTreeList2 _treeList;
        private CscTreeListColumn _textColumn;
        private RepositoryItemGlyphSkinnedMemoEdit _memoEdit;
        private CscViewHeaderControl _header;

        public LogView()
        {
            InitializeComponent();

            _treeList.MultiSelect()
                     .Readonly()
                     .CapitalizeColumnCaptions();
            Ui.ApplyUiStyle(_treeList, Ui.ControlStyles.CompactTreeGridStyle);

            _treeList.PopupMenuShowing += PopupMenuShowing;
            _treeList.TopVisibleNodeIndexChanged += TopVisibleNodeIndexChanged;
            _treeList.NodeCellStyle += _treeList_NodeCellStyle;
            _treeList.AutoRestoreNodesState = AutoRestoreNodesState.All;

            _memoEdit.DisplayFormat.Format = new LogEntryFormatter();
            _treeList.OptionsBehavior.KeepSelectedOnClick = false;

            this.ViewModelBinding += this.LogView_ViewModelBinding;
            this.ViewModelUnbinding += this.LogView_ViewModelUnbinding;

            _treeList.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _treeList.Appearance.Row.Options.UseTextOptions = true;
            _treeList.KeyDown += this._treeList_KeyDown;

            _treeList.DataSource = _logTreeItems;

            _treeList.OptionsBehavior.EnableFiltering = true;
            _treeList.FilterNode += _tree_FilterNode;
            _treeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;

            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        /// <summary>
        /// A root node stays visible if SearchHelpers.GetIsVisibleAll accepts its own Text or the
        /// Text of any direct child, and a child node just copies its parent's current Visible
        /// value. For example, a search that matches only a child's Text keeps the root visible,
        /// and that child then becomes visible through its parent.
        /// </summary>
        private void _tree_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (_searchStrings == null)
            {
                return;
            }
            var isVisible = false;
            if (e.Node.ParentNode == null)
            {
                isVisible = SearchHelpers.GetIsVisibleAll(new List<string> { e.Node.GetValue("Text") as string }, _searchStrings);

                if (isVisible == false)
                {
                    foreach (TreeListNode node in e.Node.Nodes)
                    {
                        isVisible = SearchHelpers.GetIsVisibleAll(new List<string> { node.GetValue("Text") as string }, _searchStrings);
                        if (isVisible)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                isVisible = e.Node.ParentNode.Visible;
            }
            e.Node.Visible = isVisible;
            // Marking the event handled makes the tree list use the visibility set here.
            e.Handled = true;
        }

        private void _treeList_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer turns off AllowCopyToClipboard, so Ctrl+C is sent to Copy instead.
            if (e.Control && e.KeyCode == Keys.C)
            {
                this.Copy();
            }
        }

        private void _treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var row = (LogTreeItem)e.Node.TreeList.GetDataRecordByNode(e.Node);
            // A node with no data record keeps the default style.
            if (row == null)
            {
                return;
            }
            var forecolor = this.GetForeColor(row.LogLine.Severity);
            if (forecolor.HasValue)
            {
                e.Appearance.ForeColor = forecolor.Value;
            }
        }

        private void Clear()
        {
            (this.ViewModel as LogViewModel)?.Clear();
        }

        /// <summary>
        /// Uses the selected nodes, or all top-level nodes when nothing is selected, and maps each
        /// one to its root before removing duplicates. Selecting two children of the same entry
        /// therefore copies that entry's text once.
        /// </summary>
        private void Copy()
        {
            var text = string.Join(Environment.NewLine, (_treeList.Selection.Count == 0
                ? _treeList.Nodes.Select(x => x.RootNode).Distinct().Select(x => ((LogTreeItem)_treeList.GetDataRecordByNode(x)).LogLine.Text)
                : _treeList.Selection.OfType<TreeListNode>().Select(x => x.RootNode).Distinct().Select(x => ((LogTreeItem)_treeList.GetDataRecordByNode(x)).LogLine.Text)));
            // With no nodes the joined text is empty, and Clipboard.SetText does not accept an
            // empty string.
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }

        private Color? GetForeColor(EventSeverity severity)
        {
            // A severity not listed here returns null, so the cell keeps its default fore colour.
            switch (severity)
            {
                case EventSeverity.Diagnostic:
                    return Color.DarkGray;
                case EventSeverity.Info:
                    return Color.DarkBlue;
                case EventSeverity.Warning:
                    return Color.DarkOrange;
                case EventSeverity.Error:
                    return Color.Red;
            }
            return null;
        }

        private void LogView_ViewModelBinding(object sender, EventArgs e)
        {
            // The direct cast throws if the bound view model is not a LogViewModel.
            var viewModel = (LogViewModel)this.ViewModel;
            _treeList.DataSource = viewModel.Items;
        }

        private void LogView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _treeList.DataSource = null;
            this.ControlBindings.Clear();
        }

        private void PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var treeList = (CscTreeList2)sender;
            // Each opening builds a new menu, so every check item reads its current state at that
            // moment.
            e.Menu = new TreeListMenu(treeList);

            // The Auto refresh item is offered only when the bound view model is a LogViewModel.
            if (this.ViewModel is LogViewModel vm)
            {
                e.Menu.Items.Add(new DXMenuCheckItem("Auto refresh", vm.IsEnabled, null, (s, ea) => vm.IsEnabled = !vm.IsEnabled));
            }

            e.Menu.Items.Add(new DXMenuCheckItem("Autoscroll", _autoScroll, null, (s, ea) =>
            {
                this._autoScroll = !this._autoScroll;
                // Toggling scrolls the list to its last visible node.
                this.UpdatePosition();
            }));
            e.Menu.Items.Add(new DXMenuItem("Clear", (s, ea) =>
            {
                this.Clear();
            }));
            e.Menu.Items.Add(new DXMenuItem("Copy", (s, ea) =>
            {
                this.Copy();
            }));
        }

        private void SearchControl_SearchTextChanged(object sender, Controls.Controls.SearchTextChangedEventArgs e)
        {
            // A null search string sets _searchStrings to null, which ends filtering by search.
            _searchStrings = e.SearchString?.ParseSearchText();
            var keepFocusedNode = _treeList.KeepFocusedNode;
            // KeepFocusedNode is set only for the refilter, so that filtering leaves focus where
            // it is, and is then put back to its earlier value.
            _treeList.KeepFocusedNode = true;
            _treeList.FilterNodes();
            _treeList.KeepFocusedNode = keepFocusedNode;
        }

        private void TopVisibleNodeIndexChanged(object sender, EventArgs e)
        {
            // Autoscroll stays on only while the last row is in view. With 100 visible nodes and
            // 10 rows on screen, a top index of 90 gives 100 and turns it on, while a top index of
            // 80 gives 90 and turns it off.
            var bottomIndex = this._treeList.TopVisibleNodeIndex + this._treeList.ViewInfo.VisibleRowCount;
            this._autoScroll = bottomIndex == this._treeList.VisibleNodesCount;
        }

        private void UpdatePosition()
        {
            this._treeList.MakeNodeVisible(this._treeList.GetNodeByVisibleIndex(this._treeList.VisibleNodesCount - 1));
        }

        public Csc.Infrastructure.Bindings.IDialogViewModel DialogViewModel => this.ViewModel as Csc.Infrastructure.Bindings.IDialogViewModel;
        /// <summary>
        /// The view supplies no accept or cancel button to its dialog.
        /// </summary>
        public IButtonControl AcceptButton => null;
        public IButtonControl CancelButton => null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is built from each item's Id and ParentId, and the single Text column is drawn
        /// through _memoEdit, whose display format is LogEntryFormatter.
        /// </summary>
        private void InitializeComponent()
        {
            this._treeList = new CscTreeList2();
            this._textColumn = new CscTreeListColumn();
            this._memoEdit = new RepositoryItemGlyphSkinnedMemoEdit();
            this._header = new CscViewHeaderControl();
            ((ISupportInitialize)(this._treeList)).BeginInit();
            ((ISupportInitialize)(this._memoEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // _treeList
            // 
            this._treeList.Appearance.Empty.BackColor = Color.Transparent;
            this._treeList.Appearance.Empty.Options.UseBackColor = true;
            this._treeList.Appearance.FocusedRow.BackColor = Color.FromArgb(251, 253, 251);
            this._treeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this._treeList.Appearance.HeaderPanel.Font = new Font("Segoe UI", 9F);
            this._treeList.Appearance.HeaderPanel.ForeColor = Color.Gray;
            this._treeList.Appearance.HeaderPanel.Options.UseFont = true;
            this._treeList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._treeList.Appearance.HideSelectionRow.BackColor = Color.FromArgb(251, 253, 251);
            this._treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._treeList.Appearance.Row.BackColor = Color.Transparent;
            this._treeList.Appearance.Row.Font = new Font("Segoe UI", 10.5F);
            this._treeList.Appearance.Row.Options.UseBackColor = true;
            this._treeList.Appearance.Row.Options.UseFont = true;
            this._treeList.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 236, 215);
            this._treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this._treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._textColumn});
            this._treeList.Dock = DockStyle.Fill;
            this._treeList.HotTrackBackColor = Color.FromArgb(251, 253, 251);
            this._treeList.IsHotTrackEnabled = true;
            this._treeList.KeyFieldName = "Id";
            this._treeList.Location = new Point(0, 51);
            this._treeList.Name = "_treeList";
            this._treeList.OptionsBehavior.AllowCopyToClipboard = false;
            this._treeList.OptionsBehavior.AutoPopulateColumns = false;
            this._treeList.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this._treeList.OptionsBehavior.Editable = false;
            this._treeList.OptionsBehavior.PopulateServiceColumns = true;
            this._treeList.OptionsBehavior.ReadOnly = true;
            this._treeList.OptionsCustomization.AllowBandMoving = false;
            this._treeList.OptionsCustomization.AllowColumnMoving = false;
            this._treeList.OptionsCustomization.AllowQuickHideColumns = false;
            this._treeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this._treeList.OptionsFilter.AllowFilterEditor = false;
            this._treeList.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            this._treeList.OptionsLayout.AddNewColumns = false;
            this._treeList.OptionsMenu.EnableColumnMenu = false;
            this._treeList.OptionsMenu.EnableFooterMenu = false;
            this._treeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this._treeList.OptionsNavigation.AutoMoveRowFocus = true;
            this._treeList.OptionsNavigation.UseTabKey = true;
            this._treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._treeList.OptionsView.AllowGlyphSkinning = true;
            this._treeList.OptionsView.AllowHtmlDrawHeaders = true;
            this._treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            this._treeList.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this._treeList.OptionsView.ShowColumns = false;
            this._treeList.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this._treeList.OptionsView.ShowHorzLines = false;
            this._treeList.OptionsView.ShowIndicator = false;
            this._treeList.OptionsView.ShowVertLines = false;
            this._treeList.ParentFieldName = "ParentId";
            this._treeList.PreviewFieldName = "Preview";
            this._treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._memoEdit});
            this._treeList.RowHeight = 32;
            this._treeList.Size = new Size(909, 424);
            this._treeList.TabIndex = 0;
            // 
            // _textColumn
            // 
            this._textColumn.Caption = "TEXT";
            this._textColumn.ColumnEdit = this._memoEdit;
            this._textColumn.FieldName = "Text";
            this._textColumn.Name = "_textColumn";
            this._textColumn.OptionsFilter.AllowAutoFilter = false;
            this._textColumn.OptionsFilter.AllowFilter = false;
            this._textColumn.Visible = true;
            this._textColumn.VisibleIndex = 0;
            // 
            // _memoEdit
            // 
            this._memoEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._memoEdit.Name = "_memoEdit";
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // 
            // _header.Panel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = DockStyle.Fill;
            this._header.ControlPanel.Location = new Point(0, 0);
            this._header.ControlPanel.Margin = new Padding(0);
            this._header.ControlPanel.MinimumSize = new Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = DockStyle.Top;
            this._header.DrawLine = true;
            this._header.IsFormHeader = true;
            this._header.Location = new Point(0, 0);
            this._header.Margin = new Padding(0);
            this._header.Name = "_header";
            this._header.Size = new Size(909, 51);
            this._header.TabIndex = 1;
            this._header.Text = "Log entries";
            // 
            // LogView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._treeList);
            this.Controls.Add(this._header);
            this.Name = "LogView";
            this.Size = new Size(909, 475);
            ((ISupportInitialize)(this._treeList)).EndInit();
            ((ISupportInitialize)(this._memoEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private class LogEntryFormatter : Formatter
        {
            /// <summary>
            /// Returns null for anything that is not a string, and otherwise returns the text with
            /// its tabs expanded using a width of 8.
            /// </summary>
            public override string Format(string format, object arg, IFormatProvider formatProvider)
            {
                var text = arg as string;
                if (!(arg is string))
                {
                    return null;
                }
                return text.ExpandTabs(8);
            }
        }
    }
}
