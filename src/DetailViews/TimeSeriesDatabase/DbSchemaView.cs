/*
 * Builds a database schema screen with a header on top, an editor placeholder docked left, a
 * one-pixel splitter and an items table filling the rest. When a DbSchemaViewModel is bound, the
 * placeholder follows the view model's EditorViewModel through a one-way binding, and the table
 * receives the same view model. Unbinding clears the bindings and detaches the table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class DbSchemaView : CscXtraView
    {
        private IContainer components;
        private CscTableHeaderControl _header;
        private CscSplitterControl _splitter;
        private PlaceHolderView _editorHolder;
        private ItemsTableView _table;

        public DbSchemaView()
        {
            InitializeComponent();

            ViewModelType = typeof(DbSchemaViewModel);
            ViewModelBinding += MappingsView_ViewModelBinding;
            ViewModelUnbinding += MappingsView_ViewModelUnbinding;
            // Set after InitializeComponent because the placeholder only exists once that method
            // has created it.
            _editorHolder.UseDefaultBindings = true;
        }

        private void MappingsView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (DbSchemaViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(_editorHolder,
                x => x.ViewModel,
                viewModel,
                x => x.EditorViewModel);

            _table.ViewModel = viewModel;
        }

        private void MappingsView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
            _table.ViewModel = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls from the last added to the first. The header, added last, takes
        /// the full width at the top, the editor then takes the left edge, and the table, added
        /// first, fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this._header = new CscTableHeaderControl();
            this._splitter = new CscSplitterControl();
            this._editorHolder = new PlaceHolderView();
            this._table = new ItemsTableView();
            this.SuspendLayout();
            this._header.AutoSize = true;
            this._header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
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
            this._header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            this._header.HeaderOptions.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Database schema";
            this._header.IsButtonPanelVisible = false;
            this._header.IsFormHeader = false;
            this._header.Location = new Point(0, 0);
            this._header.Margin = new Padding(0);
            this._header.Name = "_header";
            this._header.Size = new Size(851, 51);
            this._header.TabIndex = 0;
            this._header.Text = "Database schema";
            this._splitter.ImeMode = ImeMode.NoControl;
            this._splitter.Location = new Point(286, 51);
            this._splitter.Name = "_splitter";
            this._splitter.Size = new Size(1, 316);
            this._splitter.TabIndex = 2;
            this._splitter.TabStop = false;
            this._editorHolder.Dock = DockStyle.Left;
            this._editorHolder.Location = new Point(0, 51);
            this._editorHolder.Name = "_editorHolder";
            this._editorHolder.Size = new Size(286, 316);
            this._editorHolder.TabIndex = 1;
            this._table.Dock = DockStyle.Fill;
            this._table.Location = new Point(287, 51);
            this._table.Name = "_table";
            this._table.Size = new Size(564, 316);
            this._table.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorHolder);
            this.Controls.Add(this._header);
            this.Name = "DbSchemaView";
            this.Size = new Size(851, 367);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
