/*
 * Edits a channel's main and substream file paths and their delays. The constructor wires both
 * Browse buttons and defers all binding to the ViewModelBinding event. That handler binds the four
 * editors to the view model, records their captions as field names, and starts in the remote state
 * with browse buttons hidden. It then asks the parent device's server whether it is local, and
 * only a local answer turns on file-system autocomplete and the Browse buttons. Browse opens a
 * file dialog seeded with the current text and writes the chosen file back into that selector.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using Csc.Properties;
using DevExpress.XtraNavBar;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Detail view for a Video File channel.
    /// </summary>
    public class VideoFileDetailView : Csc.Views.DetailView
    {
        public VideoFileDetailView()
        {
            InitializeComponent();

            // Each lambda passes its own selector, so one handler serves both path rows.
            _pathSelector.SimpleButton.Click += (o, e) => SimpleButton_Click(_pathSelector);
            _substreamPathSelector.SimpleButton.Click += (o, e) => SimpleButton_Click(_substreamPathSelector);

            // ViewModel is read and cast only when this event fires, not in the constructor.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // Throws InvalidCastException if any other view model type is attached.
            var viewModel = (VideoFileDetailViewModel)ViewModel;

            // Bindings...
            ControlBindings.AddBinding(_pathSelector.TextEdit, x => x.EditValue, viewModel, x => x.Path);
            ControlBindings.AddBinding(_delay.TextEdit, x => x.EditValue, viewModel, x => x.Delay);
            ControlBindings.AddBinding(_substreamPathSelector.TextEdit, x => x.EditValue, viewModel, x => x.SubstreamPath);
            ControlBindings.AddBinding(_substreamDelay.TextEdit, x => x.EditValue, viewModel, x => x.SubstreamDelay);

            // Keys are property names and values are the on-screen row captions, so the view model
            // can refer to a field by its visible label.
            viewModel.FieldNames[nameof(viewModel.Path)] = _path.Caption;
            viewModel.FieldNames[nameof(viewModel.Delay)] = _delay.Caption;
            viewModel.FieldNames[nameof(viewModel.SubstreamPath)] = _substreamPath.Caption;
            viewModel.FieldNames[nameof(viewModel.SubstreamDelay)] = _substreamDelay.Caption;

            // Sets the remote state first, so the buttons stay hidden and autocomplete stays off
            // until the server check below finishes.
            UpdateBrowseButtons(isLocal: false);

            var parentVm = (ChannelViewModel)viewModel.ParentViewModel;
            var serverId = parentVm.Device.ParentId;
            // This async void overload returns at its first await when serverId is nonzero, so
            // binding completes before the local check does.
            UpdateBrowseButtons(serverId);
        }

        /// <summary>
        /// Button click event handler.
        /// </summary>
        private void SimpleButton_Click(Garvanex.Controls.UserControls.CscTextEditButton selector)
        {
            var filePath = selector.TextEdit.Text;
            // The dialog is disposed when the using block ends, whether or not a file was chosen.
            using (var dialog = new OpenFileDialog())
            {
                dialog.FileName = filePath;
                dialog.Filter = Csc.Properties.Resources.DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files;
                dialog.FilterIndex = 1;
                // Cancelling leaves the existing text untouched.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                filePath = dialog.FileName;
                // The chosen file goes into the same text edit that the path binding watches.
                selector.TextEdit.Text = filePath;
            }
        }

        /// <summary>
        /// Opens a connection to the server to see if it's local.
        /// </summary>
        private async void UpdateBrowseButtons(int serverId)
        {
            // Defaults to remote, so a serverId of 0, a failed connection or any exception during
            // the check all leave isLocal false.
            var isLocal = false;
            try
            {
                if (serverId != 0)
                {
                    var conn = await Globals.GetConnectionAsync(serverId);
                    // The connection is used only inside the UseRef scope, which is disposed after
                    // the local query.
                    using (conn.UseRef())
                        isLocal = await conn.GetIsLocalAsync();
                }
            }
            catch { }

            // Runs even when the result is false, which simply reapplies the initial remote state.
            UpdateBrowseButtons(isLocal);
        }

        private void UpdateBrowseButtons(bool isLocal)
        {
            if (isLocal)
            {
                // Suggestions come from the file system of the machine running this view, which is
                // meaningful only when the server is local.
                _pathSelector.TextEdit.MaskBox.AutoCompleteSource = AutoCompleteSource.FileSystem;
                _pathSelector.TextEdit.MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _pathSelector.SimpleButton.Visible = true;
                // Relayouts the selector so the edit box reflows after the button's visibility
                // changes.
                _pathSelector.PerformLayout();

                _substreamPathSelector.TextEdit.MaskBox.AutoCompleteSource = AutoCompleteSource.FileSystem;
                _substreamPathSelector.TextEdit.MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _substreamPathSelector.SimpleButton.Visible = true;
                _substreamPathSelector.PerformLayout();
            }
            else
            {
                // With the source set to None, the SuggestAppend mode has nothing to suggest.
                _pathSelector.TextEdit.MaskBox.AutoCompleteSource = AutoCompleteSource.None;
                _pathSelector.TextEdit.MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _pathSelector.SimpleButton.Visible = false;
                _pathSelector.PerformLayout();

                _substreamPathSelector.TextEdit.MaskBox.AutoCompleteSource = AutoCompleteSource.None;
                _substreamPathSelector.TextEdit.MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _substreamPathSelector.SimpleButton.Visible = false;
                _substreamPathSelector.PerformLayout();
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it is not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoFileDetailView));
            this._path = new Garvanex.Controls.UserControls.CscWrapper();
            this._pathSelector = new Garvanex.Controls.UserControls.CscTextEditButton();
            this._substreamPath = new Garvanex.Controls.UserControls.CscWrapper();
            this._substreamPathSelector = new Garvanex.Controls.UserControls.CscTextEditButton();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._substreamDelay = new Garvanex.Controls.UserControls.CscTextBox();
            this._delay = new Garvanex.Controls.UserControls.CscTextBox();
            this._path.Panel.SuspendLayout();
            this._path.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pathSelector.TextEditProperties)).BeginInit();
            this._substreamPath.Panel.SuspendLayout();
            this._substreamPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._substreamPathSelector.TextEditProperties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._substreamDelay.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._delay.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _path
            // 
            resources.ApplyResources(this._path, "_path");
            this._path.Name = "_path";
            // 
            // _path.Panel
            // 
            resources.ApplyResources(this._path.Panel, "_path.Panel");
            this._path.Panel.Controls.Add(this._pathSelector);
            this._path.Panel.Name = "Panel";
            this._path.PanelDockStyle = null;
            // 
            // _pathSelector
            // 
            resources.ApplyResources(this._pathSelector, "_pathSelector");
            this._pathSelector.ButtonText = "Browse...";
            this._pathSelector.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AttentionNotRequired;
            this._pathSelector.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pathSelector.IsButtonVisible = true;
            this._pathSelector.Name = "_pathSelector";
            this._pathSelector.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_pathSelector.TextEditProperties.AutoHeight")));
            // 
            // _substreamPath
            // 
            resources.ApplyResources(this._substreamPath, "_substreamPath");
            this._substreamPath.Name = "_substreamPath";
            // 
            // _substreamPath.Panel
            // 
            resources.ApplyResources(this._substreamPath.Panel, "_substreamPath.Panel");
            this._substreamPath.Panel.Controls.Add(this._substreamPathSelector);
            this._substreamPath.Panel.Name = "Panel";
            this._substreamPath.PanelDockStyle = null;
            // 
            // _substreamPathSelector
            // 
            resources.ApplyResources(this._substreamPathSelector, "_substreamPathSelector");
            this._substreamPathSelector.ButtonText = "Browse...";
            this._substreamPathSelector.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AttentionNotRequired;
            this._substreamPathSelector.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._substreamPathSelector.IsButtonVisible = true;
            this._substreamPathSelector.Name = "_substreamPathSelector";
            this._substreamPathSelector.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_substreamPathSelector.TextEditProperties.AutoHeight")));
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._substreamPath, 0, 2);
            this._table.Controls.Add(this._substreamDelay, 1, 2);
            this._table.Controls.Add(this._delay, 0, 1);
            this._table.Controls.Add(this._path, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _substreamDelay
            // 
            resources.ApplyResources(this._substreamDelay, "_substreamDelay");
            this._substreamDelay.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._substreamDelay.Name = "_substreamDelay";
            // 
            // _delay
            // 
            resources.ApplyResources(this._delay, "_delay");
            this._delay.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._delay.Name = "_delay";
            // 
            // VideoFileDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "VideoFileDetailView";
            this._path.Panel.ResumeLayout(false);
            this._path.Panel.PerformLayout();
            this._path.ResumeLayout(false);
            this._path.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pathSelector.TextEditProperties)).EndInit();
            this._substreamPath.Panel.ResumeLayout(false);
            this._substreamPath.Panel.PerformLayout();
            this._substreamPath.ResumeLayout(false);
            this._substreamPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._substreamPathSelector.TextEditProperties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._substreamDelay.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._delay.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscWrapper _path;
        private Garvanex.Controls.UserControls.CscTextBox _delay;
        private Garvanex.Controls.UserControls.CscWrapper _substreamPath;
        private Garvanex.Controls.UserControls.CscTextBox _substreamDelay;
        private Garvanex.Controls.UserControls.CscTextEditButton _pathSelector;
        private Garvanex.Controls.UserControls.CscTextEditButton _substreamPathSelector;
    }
}
