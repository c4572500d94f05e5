/*
 * Defines a row wrapper around a channel digital input and a read-only grid table with three
 * columns: an enable check mark, the input title and a state. The wrapper forwards IsEnabled to
 * the wrapped input and raises a change notification only when the value really changes. The table
 * builds its columns through GridViewBinder after InitializeComponent and exposes the check-mark
 * column's binder as a public field.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.Utils;
using System.ComponentModel;
using System.Drawing;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class InputsTableItem : PropertyChangedNotifier
    {
        public InputsTableItem(ChannelDigitalInput input)
        {
            Input = input;
        }

        public ChannelDigitalInput Input { get; private set; }

        public bool IsEnabled
        {
            get { return Input.IsEnabled; }
            set
            {
                // Writing an equal value does nothing, so no PropertyChanged is raised for it.
                if (Equals(Input.IsEnabled, value)) return;
                Input.IsEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }
        /// <summary>
        /// Unlike IsEnabled, setting State raises no PropertyChanged.
        /// </summary>
        public DeviceDigitalState.States State { get; set; }
    }

    public class InputsTableView : TableView
    {
        private IContainer components;

        public InputsTableView()
        {
            // The local is filled by the AddColumn callback and then copied into the readonly
            // field, which can only be assigned in the constructor. The field stays null if the
            // callback has not run by then.
            GridCheckMarkColumnBinder isEnabledColumnBinder = null;
            InitializeComponent();
            GridViewBinder
                .AddColumn(c => isEnabledColumnBinder = c.NewCheckedColumn<InputsTableItem, bool>(x => x.IsEnabled))
                .AddColumn(c => c.NewColumn<InputsTableItem, string>(Resources.TitleColumn_Caption, 200, x => x.Input.Title))
                .AddColumn(c => c.NewTextColumn<OutputsTableItem, DeviceDigitalState.States>(Resources.StateColumn_Caption, 100, x => x.State).FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            IsEnabledColumnBinder = isEnabledColumnBinder;
        }

        public readonly GridCheckMarkColumnBinder IsEnabledColumnBinder;

        /// <summary>
        /// Releases the designer component container, if one was created, before the base class
        /// disposes the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputsTableView));
            ((ISupportInitialize)this._grid).BeginInit();
            ((ISupportInitialize)this._gridView).BeginInit();
            this.SuspendLayout();
            // 
            // _gridView
            // 
            this._gridView.Appearance.FocusedRow.BackColor = (Color)resources.GetObject("_gridView.Appearance.FocusedRow.BackColor");
            this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._gridView.Appearance.HeaderPanel.Font = (Font)resources.GetObject("_gridView.Appearance.HeaderPanel.Font");
            this._gridView.Appearance.HeaderPanel.ForeColor = (Color)resources.GetObject("_gridView.Appearance.HeaderPanel.ForeColor");
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject("_gridView.Appearance.HideSelectionRow.BackColor");
            this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._gridView.Appearance.Row.Font = (Font)resources.GetObject("_gridView.Appearance.Row.Font");
            this._gridView.Appearance.Row.Options.UseFont = true;
            this._gridView.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("_gridView.Appearance.SelectedRow.BackColor");
            this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsDetail.EnableMasterViewMode = false;
            this._gridView.OptionsFilter.AllowFilterEditor = false;
            this._gridView.OptionsFind.AllowFindPanel = false;
            this._gridView.OptionsMenu.EnableFooterMenu = false;
            this._gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._gridView.OptionsMenu.ShowSplitItem = false;
            this._gridView.OptionsNavigation.UseTabKey = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            // 
            // _header
            // 
            this._header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            this._header.HeaderOptions.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Inputs";
            resources.ApplyResources(this._header, "_header");
            // 
            // InputsTableView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "InputsTableView";
            ((ISupportInitialize)this._grid).EndInit();
            ((ISupportInitialize)this._gridView).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
