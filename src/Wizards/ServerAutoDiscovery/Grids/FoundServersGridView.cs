/*
 * Displays found servers in a DevExpress grid that is bound to a FoundServersGridViewModel. The
 * constructor that takes the view model defines the columns and creates the grid helpers. Binding
 * to the view model's items and events is deferred to OnLoad and skipped in design mode. The view
 * model's Refreshed, GridError and Searching events are routed to a grid refresh, to focusing the
 * first critical error, and to filling the search arguments. Key presses and search text from the
 * host are passed on to the grid and to the view model.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Grids.CustomGrid;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using DevExpress.Utils;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids
{
    public class FoundServersGridView :
        Garvanex.Controls.Controls.CscXtraUserControl,
        IView,
        ISearchable,
        IInputEventPerformer
    {
        #region Fields

        private readonly GridViewHandler _gridViewHandler;
        private readonly GridViewBinder _gridViewBinder;

        #endregion

        #region Constructor

        /// <summary>
        /// This constructor only builds the controls; ViewModel, the grid helpers and the columns
        /// are set up by the overload below.
        /// </summary>
        public FoundServersGridView()
        {
            InitializeComponent();
            _gridView.DefaultUi();
        }

        public FoundServersGridView(FoundServersGridViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewHandler = new GridViewHandler(_gridView);
            // The key handler is only stored in a field and never read, which keeps it alive as
            // long as the control.
            _gridViewShortKeyHandler = new GridViewShortKeyHandler(_gridView);

            // The grid asks the view model whether each data-source row index is visible. The
            // image column has a fixed width and is left out of search and sort, and the last
            // column is the selection checkbox bound to IsSelected.
            _gridViewBinder
                .SetRowVisibilityByDataSourceRowIndex(x => ViewModel.GetIsItemVisible(x))
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<FoundServer, Csc.Data.ImageType>(GridColumnType.Image, Resources.FoundServersGridView_ImageColumn_Caption, 30,
                    x => x.ImageType).SetFixedWidth().Search(false).Sort(false))
                .AddColumn(c => c.NewColumn<FoundServer, string>(Resources.FoundServersGridView_ServerTitleColumn_Caption, 300,
                    x => x.ServerTitle))
                .AddColumn(c => c.NewColumn<FoundServer, bool>(GridColumnType.CheckBox, Resources.FoundServersGridView_IsFailoverNodeColumn_Caption, 100,
                    x => x.IsFailoverNode))
                .AddColumn(c => c.NewColumn<FoundServer, int>(Resources.FoundServersGridView_FailoverClusterIdColumn_Caption, 100,
                    x => x.FailoverClusterId))
                .AddColumn(c => c.NewCheckedColumn<FoundServer, bool>(x => x.IsSelected));

            _gridView
                .MultiSelect()
                .CapitalizeColumnCaptions();
        }
        #endregion

        public FoundServersGridViewModel ViewModel { get; set; }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Handled is set even when the grid ignored the key, so the key does not travel any
            // further.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        public void Search(string criteria)
        {
            ViewModel.Search(criteria);
        }

        #region IView Members

        /// <summary>
        /// The setter discards the value, so the view model can only be set through the typed
        /// property or the constructor.
        /// </summary>
        object IView.ViewModel { get { return ViewModel; } set { } }

        protected override void OnLoad(System.EventArgs e)
        {
            // Даже если контрол загружен в другой контрол, который размещается в дизайнере, создатели VS без винтелей помещают его в дизайнер и как результат - OnLoad вызывается.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            // Binding happens after base.OnLoad and only at run time, because it dereferences
            // ViewModel.
            BindViewModel();
        }

        private void BindViewModel()
        {
            ViewModel.Refreshed += ViewModel_Refreshed;
            ViewModel.GridError += ViewModel_GridError;
            ViewModel.Searching += ViewModel_Searching;
            // The grid shows ViewModel.Items, while the handler gets the whole view model as its
            // data source.
            _grid.DataSource = ViewModel.Items;

            _gridViewHandler.DataSource = ViewModel;
        }

        private void ViewModel_Searching(object sender, SearchableEventArgs e)
        {
            _gridView.FillSearchableEventArgs(e);
        }

        private void ViewModel_Refreshed(object sender, System.EventArgs e)
        {
            _grid.SafeInvoke(() => _grid.RefreshDataSource());
        }

        private void ViewModel_GridError(object sender, System.EventArgs e)
        {
            // Focus moves only to the first error of Critical type; lesser errors leave focus
            // where it is.
            _gridView.FocusOnFirstError(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        #endregion

        [UsedImplicitly]
        private readonly GridViewShortKeyHandler _gridViewShortKeyHandler;

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the grid and its single view, docks the grid to fill the control, and brackets
        /// property setup in BeginInit/EndInit and SuspendLayout/ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            _grid = new CscGridControl();
            _gridView = new CscGridView();
            ((System.ComponentModel.ISupportInitialize)(_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_gridView)).BeginInit();
            SuspendLayout();
            // 
            // _grid
            // 
            _grid.Cursor = System.Windows.Forms.Cursors.Default;
            _grid.Dock = System.Windows.Forms.DockStyle.Fill;
            _grid.Location = new System.Drawing.Point(0, 0);
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.Size = new System.Drawing.Size(721, 364);
            _grid.TabIndex = 0;
            _grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            _gridView});
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            _gridView.IsAllGroupSelectedOnGroupClick = false;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            // 
            // DevicesGridView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_grid);
            Name = "DevicesGridView";
            Size = new System.Drawing.Size(721, 364);
            ((System.ComponentModel.ISupportInitialize)(_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_gridView)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Assigned in InitializeComponent rather than in a constructor, so these fields are not
        /// readonly.
        /// </summary>
        private CscGridControl _grid;
        private CscGridView _gridView;

        #endregion
    }
}
