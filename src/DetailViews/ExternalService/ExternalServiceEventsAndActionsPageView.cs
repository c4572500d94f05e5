/*
 * Shows an external service's events and actions as two read-only lists placed side by side. The
 * lists sit in a table layout and are divided by a vertical line. The constructor gives both grid
 * views the same setup: default UI, a single Text column over ILookupEntry rows, single selection,
 * read-only, capitalized captions, auto width and no sorting. BindViewModel points each grid at
 * the view model's Events and Actions collections, and UnbindViewModel detaches them and clears
 * the control bindings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// View of the Events And Actions in view Details.
    /// </summary>
    public class ExternalServiceEventsAndActionsPageView : CscXtraView
    {
        private IContainer components;
        /// <summary>
        /// Sits in column 0, row 1, under the events heading.
        /// </summary>
        private CscGridControl _eventsGrid;
        private CscGridView _eventsGridView;
        private CscTableLayoutPanel _table;
        /// <summary>
        /// Sits in column 2, row 1, under the actions heading.
        /// </summary>
        private CscGridControl _actionsGrid;
        private CscGridView _actionsGridView;
        /// <summary>
        /// Sits in the middle column and spans both rows, dividing the two lists.
        /// </summary>
        private CscLine _verticalLine;
        private CscHeading2 _eventsHeading;
        private CscHeading2 _actions;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalServiceEventsAndActionsPageView"/> class.
        /// </summary>
        public ExternalServiceEventsAndActionsPageView()
        {
            InitializeComponent();
            //
            //Events grid config.
            //
            _eventsGridView.DefaultUi();
            // The view model type this page pairs with; the cast in the property below assumes it.
            ViewModelType = typeof (ExternalServiceEventsAndActionsPageViewModel);

            // One column bound to each row's Text, starting at width 200; ColumnAutoWidth below
            // then stretches it to fill the grid.
            new GridViewBinder(_eventsGridView).AddColumn(c =>
                c.NewColumn<ILookupEntry, string>(Resources.DeviceChannelsPageView_TitleColumn_Caption, 200, x => x.Text)
                );

            //Set all other config.
            _eventsGridView.SingleSelect().Readonly().CapitalizeColumnCaptions().ColumnAutoWidth(true);
            // Existing sorting is cleared and user sorting is turned off, so rows stay in the
            // order of the bound collection.
            _eventsGridView.ClearSorting();
            _eventsGridView.OptionsCustomization.AllowSort = false;
            //
            //Actions grid config.
            //
            _actionsGridView.DefaultUi();
            ViewModelType = typeof(ExternalServiceEventsAndActionsPageViewModel);

            new GridViewBinder(_actionsGridView).AddColumn(c =>
                c.NewColumn<ILookupEntry, string>(Resources.DeviceChannelsPageView_TitleColumn_Caption, 200, x => x.Text)
                );

            //Set all other config.
            _actionsGridView.SingleSelect().Readonly().CapitalizeColumnCaptions().ColumnAutoWidth(true);
            _actionsGridView.ClearSorting();
            _actionsGridView.OptionsCustomization.AllowSort = false;

        }

        /// <summary>
        /// Casts on every access and throws if the bound view model has another type.
        /// </summary>
        private ExternalServiceEventsAndActionsPageViewModel ExternalServiceEventsAndActionsPageViewModel
        {
            get { return (ExternalServiceEventsAndActionsPageViewModel)ViewModel; }
        }

        /// <summary>
        ///     Binds the view model.
        /// </summary>
        protected override void BindViewModel()
        {
            // The grids show the collections themselves, so they reflect the view model's content
            // for as long as they stay bound.
            _eventsGrid.DataSource = ExternalServiceEventsAndActionsPageViewModel.Events;
            _actionsGrid.DataSource = ExternalServiceEventsAndActionsPageViewModel.Actions;
        }

        /// <summary>
        ///     Unbinds the view model.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Setting the data sources to null detaches the grids from the old view model's
            // collections before another one is bound.
            _eventsGrid.DataSource = null;
            _actionsGrid.DataSource = null;
            // Removes any control bindings registered on this view.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Set to <value>true</value> to cleanup managed and unmanaged resources,
        /// <value>false</value> to cleanup only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true; base.Dispose
            // is called in both cases.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// User interface initialization.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceEventsAndActionsPageView));
            _eventsGridView = new CscGridView();
            _eventsGrid = new CscGridControl();
            _table = new CscTableLayoutPanel();
            _actionsGrid = new CscGridControl();
            _actionsGridView = new CscGridView();
            _verticalLine = new CscLine();
            _eventsHeading = new CscHeading2();
            _actions = new CscHeading2();
            ((System.ComponentModel.ISupportInitialize)(_eventsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_eventsGrid)).BeginInit();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_actionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_actionsGridView)).BeginInit();
            SuspendLayout();
            // 
            // _eventsGridView
            // 
            _eventsGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _eventsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _eventsGridView.GridControl = _eventsGrid;
            _eventsGridView.HotTrackBackColor = Color.Empty;
            _eventsGridView.IsGroupHotTrackEnabled = true;
            _eventsGridView.IsHotTrackEnabled = true;
            _eventsGridView.MinRowHeight = 0;
            _eventsGridView.Name = "_eventsGridView";
            // 
            // _eventsGrid
            // 
            _eventsGrid.Cursor = Cursors.Default;
            resources.ApplyResources(_eventsGrid, "_eventsGrid");
            _eventsGrid.MainView = _eventsGridView;
            _eventsGrid.Name = "_eventsGrid";
            _eventsGrid.ViewCollection.AddRange(new BaseView[] {
            _eventsGridView});
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_eventsGrid, 0, 1);
            _table.Controls.Add(_actionsGrid, 2, 1);
            _table.Controls.Add(_verticalLine, 1, 0);
            _table.Controls.Add(_eventsHeading, 0, 0);
            _table.Controls.Add(_actions, 2, 0);
            _table.Name = "_table";
            // 
            // _actionsGrid
            // 
            _actionsGrid.Cursor = Cursors.Default;
            resources.ApplyResources(_actionsGrid, "_actionsGrid");
            _actionsGrid.MainView = _actionsGridView;
            _actionsGrid.Name = "_actionsGrid";
            _actionsGrid.ViewCollection.AddRange(new BaseView[] {
            _actionsGridView});
            // 
            // _actionsGridView
            // 
            _actionsGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _actionsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _actionsGridView.GridControl = _actionsGrid;
            _actionsGridView.HotTrackBackColor = Color.Empty;
            _actionsGridView.IsGroupHotTrackEnabled = true;
            _actionsGridView.IsHotTrackEnabled = true;
            _actionsGridView.MinRowHeight = 0;
            _actionsGridView.Name = "_actionsGridView";
            // 
            // _verticalLine
            // 
            resources.ApplyResources(_verticalLine, "_verticalLine");
            _verticalLine.LineWidth = 1;
            _verticalLine.Name = "_verticalLine";
            _verticalLine.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            _table.SetRowSpan(_verticalLine, 2);
            // 
            // _eventsHeading
            // 
            resources.ApplyResources(_eventsHeading, "_eventsHeading");
            _eventsHeading.Name = "_eventsHeading";
            // 
            // _actions
            // 
            resources.ApplyResources(_actions, "_actions");
            _actions.Name = "_actions";
            // 
            // ExternalServiceEventsAndActionsPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "ExternalServiceEventsAndActionsPageView";
            ((System.ComponentModel.ISupportInitialize)(_eventsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_eventsGrid)).EndInit();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_actionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_actionsGridView)).EndInit();
            ResumeLayout(false);

        }
    }
}
