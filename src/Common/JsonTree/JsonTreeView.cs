/*
 * Shows the view model's flat list of entries as a tree, linked by the Id and ParentId fields,
 * lets the header's search box filter it, and copies entries to the clipboard with Ctrl+C or a
 * context menu. Binding the view model sets the tree's data source and the header and refresh
 * bindings; unbinding clears them. Search text is parsed into `_searchStrings`, which the
 * FilterNode handler reads each time `FilterNodes` runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common.JsonTree
{
	public partial class JsonTreeView : CscXtraView, IDialogView
	{
		public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

		public IButtonControl AcceptButton => null;

		public IButtonControl CancelButton => null;

		/// <summary>
		/// Null means no filter is active. Set by the search handler and read by the filter
		/// handler.
		/// </summary>
		private string[] _searchStrings;

		public JsonTreeView()
		{
			InitializeComponent();
			_treeList.MultiSelect().Readonly().CapitalizeColumnCaptions();
			
			Garvanex.Controls.Helpers.Ui.ApplyUiStyle(_treeList, Garvanex.Controls.Helpers.Ui.ControlStyles.CompactTreeGridStyle);

			_treeList.PopupMenuShowing += PopupMenuShowing;

			_treeList.AutoRestoreNodesState = AutoRestoreNodesState.None;
			_treeList.OptionsBehavior.KeepSelectedOnClick = false;

			ViewModelBinding += LogView_ViewModelBinding;
			ViewModelUnbinding += LogView_ViewModelUnbinding;

			_treeList.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			_treeList.Appearance.Row.Options.UseTextOptions = true;

			_treeList.KeyDown += _treeList_KeyDown;
			_treeList.OptionsBehavior.EnableFiltering = true;

			_treeList.FilterNode += _tree_FilterNode;
			_treeList.OptionsFilter.FilterMode = FilterMode.Smart; // adds parent when filtering child

			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
            _textEdit.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
        }

		/// <summary>
		/// Leaves a node alone, so it stays visible, when it has no data record, no search is
		/// active, its parent is visible, or its Text passes `GetIsVisibleAll`. Otherwise it hides
		/// the node and marks the event handled. A visible parent keeps its children shown even
		/// when they do not match.
		/// </summary>
		void _tree_FilterNode(object sender, FilterNodeEventArgs e)
		{
			if (_treeList.GetDataRecordByNode(e.Node) == null)
				return;

			if (_searchStrings == null)
				return;

			if ((e.Node.ParentNode?.Visible ?? false) || SearchHelpers.GetIsVisibleAll(new[] { e.Node.GetValue("Text") as string }, _searchStrings))
				return;

			e.Node.Visible = false;
			e.Handled = true;
		}

		private void _treeList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C)
			{
				Copy();
			}
		}

		/// <summary>
		/// With no selection, copies the line of every distinct root node. Otherwise it copies only
		/// the selected entries that have no selected ancestor.
		/// </summary>
		private void Copy()
		{
			var vm = this.ViewModel as JsonTreeViewModel;

			if (vm == null)
				return;

			IEnumerable<string> copiedStrings;

			if (_treeList.Selection.Count == 0)
			{
				// using Linq is really the only way to iterate over root nodes
				// Nodes interface doesn't allow accessing RootNodes

				copiedStrings = _treeList.Nodes.Select(x => x.RootNode).Distinct().Select(x => ((JsonTreeViewModel.Entry)_treeList.GetDataRecordByNode(x)).GetLine());
			}
			else
			{
				var nodes = _treeList.Selection.OfType<TreeListNode>().Select(x => (JsonTreeViewModel.Entry)_treeList.GetDataRecordByNode(x)).ToList();

				var selectedNodeIdLookup = new HashSet<int>(nodes.Select(x => x.Id));

				// ToDictionary throws if two entries share an Id.
				var nodeIdLookup = new SortedDictionary<int, JsonTreeViewModel.Entry>(vm.Entries.ToDictionary(x => x.Id));

				var filteredNodes = new List<JsonTreeViewModel.Entry>();

				foreach (var node in nodes)
				{
					// determine whether node has parent selected in the selectedLookup
					bool parentSelected = false;

					var parentNode = node;

					// Walks up the ParentId chain until a parent Id is not a known entry. For
					// example, with entries 2 and 5 selected, where 5's parent is 3 and 3's parent
					// is 2, the walk from 5 finds 2 in the selection, so 5 is dropped.
					do
					{
						if (selectedNodeIdLookup.Contains(parentNode.ParentId))
						{
							parentSelected = true;
							break;
						}
					}
					while (nodeIdLookup.TryGetValue(parentNode.ParentId, out parentNode));

					// add current node in case parentNode is not selected
					if (!parentSelected)
						filteredNodes.Add(node);
				}

				copiedStrings = filteredNodes.Select(x => x.GetLine());
			}

			var text = String.Join(Environment.NewLine, copiedStrings);

			// Leaves the clipboard untouched when there is nothing to copy.
			if (String.IsNullOrEmpty(text))
				return;

			Clipboard.SetText(text);
		}

		void LogView_ViewModelBinding(object sender, EventArgs e)
		{
			var vm = ViewModel as JsonTreeViewModel;

			if (vm == null)
				return;

			// The header text follows the view model's Heading. The refresh button, hidden in the
			// designer, is bound to RefreshCommand.
			ControlBindings.AddOneWayBinding(_header, x => x.Text, vm, x => x.Heading);

			_treeList.DataSource = vm.Entries;

			ControlBindings.AddCommandBinding(_refresh, vm, x => x.RefreshCommand, BindingOptions.NoFocus, BindingOptions.NoVisibility);
		}

		void LogView_ViewModelUnbinding(object sender, EventArgs e)
		{
			this._treeList.DataSource = null;
			this.ControlBindings.Clear();
		}

		private void PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			var treeList = (CscTreeList2)sender;

			// Replaces the default menu with a new one that holds only a Copy item.
			e.Menu = new TreeListMenu(treeList);
			e.Menu.Items.Add(new DXMenuItem("Copy", (s, ea) => Copy()));
		}

		void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			// A null search string clears the filter. `FilterNodes` then reapplies the filter
			// handler to the tree.
			_searchStrings = e.SearchString == null ? null : SearchHelpers.ParseSearchText(e.SearchString);

			_treeList.FilterNodes();
		}
	}
}
