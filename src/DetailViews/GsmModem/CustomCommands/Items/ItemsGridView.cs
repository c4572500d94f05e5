/*
 * Displays custom command items in a read-only grid with four columns: command text, pause, answer
 * timeout and critical flag. The constructor sets up the columns once. Binding points the grid
 * handler at the supplied GridViewModel and the grid control at its ItemsSource. Unbinding sets
 * both back to null and clears ControlBindings. CustomCommandListTableView supplies the view model
 * by assigning its ItemsTable.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items
{
    public class ItemsGridView : CscXtraView
    {
        public ItemsGridView()
            : base()
        {
            InitializeComponent();

            // vlastni UI konfigurace pro gridView
            this._gridView.DefaultUi();
            this._gridView.CapitalizeColumnCaptions();
            this._gridView.MultiSelect();

            // vlastni nastaveni zpusobu bindingu dat
            this._gridView.GridViewBinder
                .SetDefaultRowVisibility()
                .AddColumn(con =>
                    con.NewTextColumn<GridItem, string>(Resources.Caption_CommandText, 200, x => x.Command)
                    .FormatAsText()
                    )
                .AddColumn(con =>
                    con.NewTextColumn<GridItem, int?>(Resources.Caption_Pause, 200, x => x.PauseMs)
                    .FormatAsNumeric()
                        .FormatWith(Globals.Formatters.GenericFormatter, "0 ms")
                    )
                .AddColumn(con =>
                    con.NewTextColumn<GridItem, int?>(Resources.Caption_Timeout, 200, x => x.AnswerTimeoutMs)
                    .FormatAsNumeric()
                        .FormatWith(Globals.Formatters.GenericFormatter, "0 ms")
                    )
                .AddColumn(con =>
                    con.NewTextColumn<GridItem, bool?>(Resources.Caption_Critical, 200, x => x.IsCritical)
                    .FormatAsText()
                        .FormatWith(Globals.Formatters.YesNoFormatter)
                        .AlignCellText(HorzAlignment.Center));

            _gridView
                .SingleSelect()
                .Readonly()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);

            // Sorting is turned off, so users cannot reorder rows by column header. Order is
            // instead changed by the move up and move down commands bound in
            // CustomCommandListTableView.
            _gridView.OptionsCustomization.AllowSort = false;

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // This is a direct cast, so whatever the containing view assigns as ViewModel must be
            // a GridViewModel, or binding throws here.
            var viewmodel = (GridViewModel)this.ViewModel;

            // The handler receives the whole view model, while the grid control gets only its
            // ItemsSource as rows.
            this._gridView.GridViewHandler.DataSource = viewmodel;
            this._grid.DataSource = viewmodel.ItemsSource;
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Both data sources are reset, so the grid keeps no reference to the outgoing view
            // model.
            this._gridView.GridViewHandler.DataSource = null;
            this._grid.DataSource = null;
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // components is not assigned in this InitializeComponent, so on this path the null
            // check skips it and only the base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region windows Form

		#region designer
		private System.ComponentModel.IContainer components;
    	protected Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
    	protected Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
		/// <summary>
		/// Creates the grid control and its view and links _gridView as the main view. BeginInit
		/// and EndInit bracket the property assignments of both ISupportInitialize components.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemsGridView));
			this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._grid, "_grid");
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
			// 
			// _gridView
			// 
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.DrawGroupLines = false;
			this._gridView.EnableInvertSelection = null;
			this._gridView.GridControl = this._grid;
			this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._gridView.IsGroupHotTrackEnabled = true;
			this._gridView.IsHotTrackEnabled = true;
			this._gridView.MaxRowHeight = 0;
			this._gridView.MinRowHeight = 0;
			this._gridView.Name = "_gridView";
			this._gridView.NoDataText = null;
			this._gridView.QuickSearchGridColumn = null;
			// 
			// ItemsGridView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Name = "ItemsGridView";
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #endregion
    }
}
