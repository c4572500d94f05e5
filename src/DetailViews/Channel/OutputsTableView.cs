/*
 * Read-only grid view listing output rows with enabled, title, mode, pulse time and state columns.
 * The constructor builds the columns through the grid binder after the designer setup has styled
 * the grid and disabled column moving, filtering, grouping, find and menus.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class OutputsTableView : TableView
    {
        /// <summary>
        /// Exposes the enabled check-mark column so callers can work with it after construction.
        /// </summary>
        public readonly GridCheckMarkColumnBinder IsEnabledColumnBinder;

        private IContainer components;

        public OutputsTableView()
        {
            InitializeComponent();

            // The binder is captured through a local because the column is created inside the
            // AddColumn lambda.
            GridCheckMarkColumnBinder isEnabledColumnBinder = null;
            GridViewBinder
                .AddColumn(c => isEnabledColumnBinder = c.NewCheckedColumn<OutputsTableItem, bool>(x => x.IsEnabled))
                .AddColumn(c => c.NewTextColumn<OutputsTableItem, string>(Resources.TitleColumn_Caption, 200, x => x.Output.Title))
                .AddColumn(c => c.NewTextColumn<OutputsTableItem, DeviceDigitalOutput.Modes>(Resources.OutputsModeColumn_Caption, 200, x => x.Mode).FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn<OutputsTableItem, float?>(Resources.OutputsPulseTimeColumn_Caption, 100, x => x.PulseTime))
                .AddColumn(c => c.NewTextColumn<OutputsTableItem, DeviceDigitalState.States>(Resources.StateColumn_Caption, 100, x => x.State).FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            IsEnabledColumnBinder = isEnabledColumnBinder;
        }

        /// <summary>
        /// Disposes designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OutputsTableView));
            ((ISupportInitialize)_grid).BeginInit();
            ((ISupportInitialize)_gridView).BeginInit();
            SuspendLayout();
            _gridView.Appearance.FocusedRow.BackColor = (Color)resources.GetObject("_gridView.Appearance.FocusedRow.BackColor");
            _gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            _gridView.Appearance.HeaderPanel.Font = (Font)resources.GetObject("_gridView.Appearance.HeaderPanel.Font");
            _gridView.Appearance.HeaderPanel.ForeColor = (Color)resources.GetObject("_gridView.Appearance.HeaderPanel.ForeColor");
            _gridView.Appearance.HeaderPanel.Options.UseFont = true;
            _gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            _gridView.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject("_gridView.Appearance.HideSelectionRow.BackColor");
            _gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _gridView.Appearance.Row.Font = (Font)resources.GetObject("_gridView.Appearance.Row.Font");
            _gridView.Appearance.Row.Options.UseFont = true;
            _gridView.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("_gridView.Appearance.SelectedRow.BackColor");
            _gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            _gridView.OptionsBehavior.Editable = false;
            _gridView.OptionsBehavior.ReadOnly = true;
            _gridView.OptionsCustomization.AllowColumnMoving = false;
            _gridView.OptionsCustomization.AllowFilter = false;
            _gridView.OptionsCustomization.AllowGroup = false;
            _gridView.OptionsCustomization.AllowQuickHideColumns = false;
            _gridView.OptionsDetail.EnableMasterViewMode = false;
            _gridView.OptionsFilter.AllowFilterEditor = false;
            _gridView.OptionsFind.AllowFindPanel = false;
            _gridView.OptionsMenu.EnableFooterMenu = false;
            _gridView.OptionsMenu.EnableGroupPanelMenu = false;
            _gridView.OptionsMenu.ShowSplitItem = false;
            _gridView.OptionsNavigation.UseTabKey = false;
            _gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            _gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            _gridView.OptionsView.ShowIndicator = false;
            _gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Grid;
            _header.HeaderOptions.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Grid;
            _header.HeaderOptions.IsFormHeader = false;
            _header.HeaderOptions.Text = "Outputs";
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(this, "$this");
            Name = "OutputsTableView";
            ((ISupportInitialize)_grid).EndInit();
            ((ISupportInitialize)_gridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
