/*
 * Builds the console's main screen and keeps it in step with a MainViewModel. On binding, it wires
 * the back and forward buttons, builds the menu from caption and command pairs, fills the
 * navigation tree with categories and their pages, subscribes to ActiveViewChanged and shows the
 * current page. Unbinding undoes all of that and disposes every page view. A tree click calls
 * ShowView on the view model, and ActiveViewChanged leads to ShowPage, which swaps the visible
 * view and reselects the tree node. The _isFillingTree flag keeps selections made by code from
 * calling ShowView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.Common.Folders;
using Garvanex.Shell.Views.TableViews;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Garvanex.Shell.Views.MainView
{
    /// <summary>
    /// The console's main view: the categories and their pages on the left, the current page on
    /// the right under a bar with back and forward, the path of the page, the search of its rows,
    /// the user and the subscription warning; the menu above opens the console's own dialogs. Each page's view
    /// is made once, from the type its View attribute names, and kept while the main view lives.
    /// </summary>
    public class MainView : CscXtraView
    {
        /// <summary>
        /// One view per page type, made on first show and kept; unbinding disposes all of them and
        /// clears the dictionary.
        /// </summary>
        private readonly Dictionary<ViewType, Control> _pageViews = new Dictionary<ViewType, Control>();
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// The one page view that is visible; the others stay in the content panel, hidden.
        /// </summary>
        private Control _currentPageView;
        /// <summary>
        /// Set while the tree is filled or a node is selected by code, so
        /// _navigationTree_AfterSelect ignores those selections.
        /// </summary>
        private bool _isFillingTree;

        public MainView()
        {
            InitializeComponent();
            ViewModelType = typeof(MainViewModel);
            ViewModelBinding += MainView_ViewModelBinding;
            ViewModelUnbinding += MainView_ViewModelUnbinding;
            _navigationTree.AfterSelect += _navigationTree_AfterSelect;
            // The search text reaches the current page's view model only when it implements
            // ISearchable. Otherwise, or with no view model bound, typing does nothing.
            _searchControl.SearchTextChanged += (sender, e) => (MainViewModel?.CurrentPageViewModel as ISearchable)?.Search(e.SearchString);
        }

        public MainViewModel MainViewModel => ViewModel as MainViewModel;

        /// <summary>
        /// Cancelled when the main view goes away, so that work started from it stops.
        /// </summary>
        public CancellationToken CancellationToken => _cancellationTokenSource.Token;

        /// <summary>
        /// The view class a page's View attribute names.
        /// </summary>
        private static Type GetViewClass(ViewType viewType)
        {
            // Looks up the enum field named by the value. A value with no named field, or a field
            // without a View attribute, gives null, and CreatePageView then falls back to a plain
            // CscXtraView.
            return typeof(ViewType).GetField(viewType.ToString())?.GetCustomAttribute<ViewAttribute>()?.ViewType;
        }

        private void MainView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MainViewModel)ViewModel;

            ControlBindings.AddCommandBinding(_backButton, viewModel, x => x.BackCommand);
            ControlBindings.AddCommandBinding(_forwardButton, viewModel, x => x.ForwardCommand);
            // Each pair becomes one menu item, in this order, bound to its command. Unbinding
            // clears the menu, so a later binding does not add duplicates.
            foreach (var item in new[]
            {
                (Properties.Resources.MainView_Settings_Caption, viewModel.SettingsCommand),
                (viewModel.CyberSecurityCaption, viewModel.CyberSecurityCommand),
                (viewModel.CloudConnectorCaption, viewModel.CloudConnectorCommand),
                (Properties.Resources.MainView_AutomatedBackupConfiguratio_Caption, viewModel.AutomatedBackupConfigurationCommand),
                (Properties.Resources.MainView_SystemUpgrade_Caption, viewModel.SystemUpgradeCommand),
                (Properties.Resources.MainView_Setup_Wizard_Caption, viewModel.SetupWizardCommand),
                (Properties.Resources.MainView_EditProfile, viewModel.EditProfileCommand),
                (Properties.Resources.MainView_ChangePassword, viewModel.ChangePasswordCommand),
                (Properties.Resources.MainView_SwitchServer, viewModel.SwitchServerCommand),
                (Properties.Resources.MainView_Logoff, viewModel.LogoffCommand),
                (Properties.Resources.MainView_About_Caption, viewModel.AboutCommand),
            })
            {
                var menuItem = new ToolStripMenuItem(item.Item1);
                _menu.Items.Add(menuItem);
                ControlBindings.AddCommandBinding(menuItem, item.Item2);
            }

            ControlBindings.AddOneWayBinding(_userLabel, x => x.Text, viewModel, x => x.UserDisplayName);
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, viewModel, x => x.SubscriptionExpirationWarning);
            // The warning label shows only while the warning text is non-empty.
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Visible, viewModel, x => x.SubscriptionExpirationWarning, x => !string.IsNullOrEmpty(x));
            // The folder filter pane receives the FolderFilter view model and is visible only
            // while that model is non-null.
            ControlBindings.AddActionPropertyBinding(_folderFilterView, viewModel, x => x.FolderFilter, (c, v) =>
            {
                c.ViewModel = v;
                c.Visible = v != null;
            });

            // The tree is filled before subscribing. The first ShowPage passes no page view model,
            // so the page's own or default view model is handed to the main view model.
            FillTree(viewModel);
            viewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ShowPage(viewModel.CurrentViewType, null);
        }

        private void MainView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var viewModel = (MainViewModel)ViewModel;
            viewModel.ActiveViewChanged -= ViewModel_ActiveViewChanged;
            ControlBindings.Clear();
            _menu.Items.Clear();
            _folderFilterView.ViewModel = null;

            // Removing the views from the panel does not dispose them, so each cached view is
            // disposed explicitly. The cache is then cleared, so a new binding makes fresh views.
            _contentPanel.Controls.Clear();
            foreach (var view in _pageViews.Values)
            {
                view.Dispose();
            }

            _pageViews.Clear();
            _currentPageView = null;
            _navigationTree.Nodes.Clear();
        }

        private void FillTree(MainViewModel viewModel)
        {
            _isFillingTree = true;
            // The finally block runs EndUpdate and clears the flag even if reading the categories
            // throws, so the tree is not left frozen with its selections ignored.
            try
            {
                _navigationTree.BeginUpdate();
                _navigationTree.Nodes.Clear();
                foreach (var category in viewModel.Categories)
                {
                    var categoryNode = _navigationTree.Nodes.Add(category.Text);
                    categoryNode.Tag = category;
                    foreach (var page in category.Pages)
                    {
                        // Category nodes carry the category in Tag and page nodes a PageItem;
                        // AfterSelect and SelectNode rely on this to tell them apart.
                        categoryNode.Nodes.Add(new TreeNode(viewModel.GetPageText(page.ViewType)) { Tag = page });
                    }
                }

                _navigationTree.ExpandAll();
            }
            finally
            {
                _navigationTree.EndUpdate();
                _isFillingTree = false;
            }
        }

        private void _navigationTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Category nodes fail the PageItem test and are ignored, as are selections made while
            // filling and any selection with no view model bound.
            if (_isFillingTree || MainViewModel == null || !(e.Node?.Tag is MainViewModel.PageItem page))
            {
                return;
            }

            // Clicking the node of the page already shown does not navigate again.
            if (page.ViewType != MainViewModel.CurrentViewType)
            {
                MainViewModel.ShowView(page.ViewType);
            }
        }

        private void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<ViewType> e)
        {
            ShowPage(e.ViewType, e.ViewModel);
        }

        /// <summary>
        /// Shows the page's view, making it on first use, and hands its view model to the main
        /// view model.
        /// </summary>
        private void ShowPage(ViewType viewType, object pageViewModel)
        {
            var viewModel = MainViewModel;
            if (!_pageViews.TryGetValue(viewType, out var view))
            {
                view = CreatePageView(viewType);
                _pageViews[viewType] = view;
                _contentPanel.Controls.Add(view);
            }

            if (view is IView pageView)
            {
                // A page view model from the event replaces the view's own unless it is the same
                // object. Without one, a view that has no model gets a default from
                // IProvideDefaultViewModel, if it offers that.
                if (pageViewModel != null && !ReferenceEquals(pageView.ViewModel, pageViewModel))
                {
                    pageView.ViewModel = pageViewModel;
                }
                else if (pageView.ViewModel == null && view is IProvideDefaultViewModel provider)
                {
                    pageView.ViewModel = provider.CreateViewModel();
                }
            }

            // Hides the previous page, so only one page view is visible in the content panel.
            if (_currentPageView != null && _currentPageView != view)
            {
                _currentPageView.Visible = false;
            }

            view.Visible = true;
            view.BringToFront();
            _currentPageView = view;

            // When no page view model came in, as on the first page after binding, the view's
            // model is given to the main view model through AttachPageViewModel.
            if (pageViewModel == null && view is IView shown)
            {
                viewModel.AttachPageViewModel(viewType, shown.ViewModel);
            }

            // A context path of "Devices" and "Cameras" shows as "Devices / Cameras". With no
            // context, the label is emptied.
            _pathLabel.Text = string.Join(" / ", viewModel.Current.Context?.Path ?? (IList<string>)Array.Empty<string>());
            SelectNode(viewType);
        }

        private Control CreatePageView(ViewType viewType)
        {
            var viewClass = GetViewClass(viewType);
            // Activator.CreateInstance needs a public parameterless constructor on the view class.
            var view = viewClass != null ? (Control)Activator.CreateInstance(viewClass) : new CscXtraView();
            view.Dock = DockStyle.Fill;
            view.Visible = false;

            // The table keeps its column layout in the console's table settings, under the page's
            // name; this must happen before its handle is made.
            if (view is ITableView tableView && Globals.ConsoleApplication != null)
            {
                tableView.InitializeSettings(viewType.ToString(), Csc.Data.Localization.Utils.GetDisplayName(viewType), Globals.ConsoleApplication.TableSettings);
            }

            return view;
        }

        private void SelectNode(ViewType viewType)
        {
            // Only second-level page nodes are searched, so every Tag cast to PageItem holds,
            // given how FillTree builds the tree. When no node matches, the selection stays as it
            // was.
            var node = _navigationTree.Nodes.Cast<TreeNode>()
                                      .SelectMany(x => x.Nodes.Cast<TreeNode>())
                                      .FirstOrDefault(x => ((MainViewModel.PageItem)x.Tag).ViewType == viewType);
            if (node != null && _navigationTree.SelectedNode != node)
            {
                // The flag keeps this selection made by code from reaching ShowView through
                // AfterSelect.
                _isFillingTree = true;
                _navigationTree.SelectedNode = node;
                _isFillingTree = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancels work tied to CancellationToken before disposing the source. Reading
                // CancellationToken after this throws ObjectDisposedException, as
                // CancellationTokenSource.Token does once disposed.
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource.Dispose();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private SplitContainer _splitContainer;
        private TreeView _navigationTree;
        private Panel _headerPanel;
        private Button _backButton;
        private Button _forwardButton;
        private Label _pathLabel;
        private CscSearchControl _searchControl;
        private Label _userLabel;
        private Label _warningLabel;
        private FolderFilterMainView _folderFilterView;
        private Panel _contentPanel;
        private MenuStrip _menu;

        /// <summary>
        /// Controls dock in reverse order of adding. The menu, added after the split container,
        /// takes the top. In the right panel, the header docks across the top, the folder filter
        /// docks left below it, and the content panel fills the rest. In the header, back and
        /// forward sit at the left, the user label at the far right with the warning and search box
        /// to its left, and the path label fills the middle. Panel1 is fixed, so resizing changes
        /// only the page area, and HideSelection off keeps the current page highlighted when the
        /// tree loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _splitContainer = new SplitContainer();
            _navigationTree = new TreeView();
            _headerPanel = new Panel();
            _backButton = new Button();
            _forwardButton = new Button();
            _pathLabel = new Label();
            _searchControl = new CscSearchControl();
            _userLabel = new Label();
            _warningLabel = new Label();
            _folderFilterView = new FolderFilterMainView();
            _contentPanel = new Panel();
            _menu = new MenuStrip();
            ((System.ComponentModel.ISupportInitialize)_splitContainer).BeginInit();
            _splitContainer.Panel1.SuspendLayout();
            _splitContainer.Panel2.SuspendLayout();
            _splitContainer.SuspendLayout();
            _headerPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _splitContainer
            // 
            _splitContainer.Dock = DockStyle.Fill;
            _splitContainer.FixedPanel = FixedPanel.Panel1;
            _splitContainer.Name = "_splitContainer";
            _splitContainer.Panel1.Controls.Add(_navigationTree);
            _splitContainer.Panel2.Controls.Add(_contentPanel);
            _splitContainer.Panel2.Controls.Add(_folderFilterView);
            _splitContainer.Panel2.Controls.Add(_headerPanel);
            _splitContainer.Size = new System.Drawing.Size(1000, 700);
            _splitContainer.SplitterDistance = 240;
            _splitContainer.TabIndex = 0;
            // 
            // _navigationTree
            // 
            _navigationTree.Dock = DockStyle.Fill;
            _navigationTree.HideSelection = false;
            _navigationTree.Name = "_navigationTree";
            _navigationTree.TabIndex = 0;
            // 
            // _headerPanel
            // 
            _headerPanel.Controls.Add(_pathLabel);
            _headerPanel.Controls.Add(_searchControl);
            _headerPanel.Controls.Add(_warningLabel);
            _headerPanel.Controls.Add(_userLabel);
            _headerPanel.Controls.Add(_forwardButton);
            _headerPanel.Controls.Add(_backButton);
            _headerPanel.Dock = DockStyle.Top;
            _headerPanel.Height = 32;
            _headerPanel.Name = "_headerPanel";
            _headerPanel.TabIndex = 0;
            // 
            // _backButton
            // 
            _backButton.Dock = DockStyle.Left;
            _backButton.Name = "_backButton";
            _backButton.Text = "<";
            _backButton.Width = 32;
            _backButton.TabIndex = 0;
            // 
            // _forwardButton
            // 
            _forwardButton.Dock = DockStyle.Left;
            _forwardButton.Name = "_forwardButton";
            _forwardButton.Text = ">";
            _forwardButton.Width = 32;
            _forwardButton.TabIndex = 1;
            // 
            // _pathLabel
            // 
            _pathLabel.Dock = DockStyle.Fill;
            _pathLabel.Name = "_pathLabel";
            _pathLabel.Padding = new Padding(8, 0, 0, 0);
            _pathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _searchControl
            // 
            _searchControl.Dock = DockStyle.Right;
            _searchControl.Name = "_searchControl";
            _searchControl.Width = 200;
            _searchControl.TabIndex = 2;
            // 
            // _warningLabel
            // 
            _warningLabel.AutoSize = true;
            _warningLabel.Dock = DockStyle.Right;
            _warningLabel.ForeColor = System.Drawing.Color.DarkRed;
            _warningLabel.Name = "_warningLabel";
            _warningLabel.Padding = new Padding(8, 8, 8, 0);
            _warningLabel.Visible = false;
            // 
            // _userLabel
            // 
            _userLabel.AutoSize = true;
            _userLabel.Dock = DockStyle.Right;
            _userLabel.Name = "_userLabel";
            _userLabel.Padding = new Padding(8, 8, 8, 0);
            // 
            // _folderFilterView
            // 
            _folderFilterView.Dock = DockStyle.Left;
            _folderFilterView.Name = "_folderFilterView";
            _folderFilterView.Visible = false;
            _folderFilterView.Width = 240;
            // 
            // _contentPanel
            // 
            _contentPanel.Dock = DockStyle.Fill;
            _contentPanel.Name = "_contentPanel";
            // 
            // _menu
            // 
            _menu.Dock = DockStyle.Top;
            // The items wrap onto a second row where the window is too narrow for all of them.
            _menu.LayoutStyle = ToolStripLayoutStyle.Flow;
            _menu.Name = "_menu";
            // 
            // MainView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_splitContainer);
            Controls.Add(_menu);
            Name = "MainView";
            Size = new System.Drawing.Size(1000, 700);
            _splitContainer.Panel1.ResumeLayout(false);
            _splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_splitContainer).EndInit();
            _splitContainer.ResumeLayout(false);
            _headerPanel.ResumeLayout(false);
            _headerPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
