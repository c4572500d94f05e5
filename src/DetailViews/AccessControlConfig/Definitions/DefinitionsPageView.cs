/*
 * Lays out a page with a header holding a refresh button, a warning strip, an items tree, and an
 * editor placeholder separated from the tree by a splitter. When a view model is bound, the page
 * casts it to DefinitionsPageViewModel and wires its refresh command, items table, editor view
 * model, warning text and saved-state flag to those controls. Unbinding clears every binding
 * registered that way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    public class DefinitionsPageView : CscXtraView
    {
        #region Construction

        public DefinitionsPageView()
        {
            InitializeComponent();

            // Subscribed in the constructor rather than on binding, so the splitter follows the
            // editor's visibility whether or not a view model is bound.
            _editorHolder.VisibleChanged += _editorView_VisibleChanged;

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        #endregion

        #region Private methods

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            // Hides the splitter whenever there is no editor to separate from the tree.
            _splitter.Visible = _editorHolder.Visible;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // Throws InvalidCastException if a view model of any other type is bound.
            var viewModel = (DefinitionsPageViewModel)ViewModel;

            ControlBindings.AddCommandBinding(_refresh, viewModel,
                x => x.ReloadConfigurationCommand, BindingOptions.BindEnabled, BindingOptions.BindVisible);

            // A plain assignment made once per binding, so a later replacement of ItemsTable is
            // not picked up.
            _itemsTreeView.ViewModel = viewModel.ItemsTable;
            ControlBindings.AddOneWayBinding(_editorHolder, x => x.ViewModel, viewModel, x => x.EditorViewModel);

            // The strip shows only for non-empty text: both null and an empty string hide it.
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, viewModel, x => x.Warning, x => !string.IsNullOrEmpty(x));
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, viewModel, x => x.Warning);

            ControlBindings.AddOneWayBinding(_itemsTreeView.ItemsErrorHolder, x => x.EditValue, viewModel, x => x.IsActualConfigurationSaved);

            // Registered in ControlBindings, so it is also removed by the Clear call on unbinding.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes everything OnViewModelBinding added, so binding a new view model does not
            // stack bindings onto the old ones.
            ControlBindings.Clear();
        }

        #endregion

        #region Overridden methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.DefinitionsPageView));
            this._warning = new Garvanex.Controls.UserControls.CscBorder();
            this._warningLabel = new Garvanex.Controls.Controls.CscLabel();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._refresh = new Garvanex.Controls.Controls.CscNewHeaderIconButton();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._editorHolder = new Csc.Views.PlaceHolderView();
            this._itemsTreeView = new Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.ItemsTreeView();
            this._warning.Panel.SuspendLayout();
            this._warning.SuspendLayout();
            this._header.ControlPanel.SuspendLayout();
            this.SuspendLayout();
            this._warning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_warning.Appearance.BackColor")));
            this._warning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._warning, "_warning");
            this._warning.Borders = Garvanex.Controls.UserControls.Borders.Bottom;
            this._warning.Name = "_warning";
            resources.ApplyResources(this._warning.Panel, "_warning.Panel");
            this._warning.Panel.BackColor = System.Drawing.Color.Transparent;
            this._warning.Panel.Controls.Add(this._warningLabel);
            this._warning.Panel.Name = "Panel";
            this._warningLabel.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogContentRed;
            this._warningLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Warning;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";

            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.ControlPanel.BackColor = System.Drawing.Color.Transparent;
            this._header.ControlPanel.Controls.Add(this._refresh);
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = new Nullable<bool>(true);
            this._header.IsFormHeader = true;
            this._header.Name = "_header";

            this._refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
            this._refresh.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_refresh.Appearance.ForeColor")));
            this._refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
            this._refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
            this._refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
            this._refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._refresh.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._refresh, "_refresh");
            this._refresh.Image = global::Garvanex.Shell.Images.icon_16_refresh;
            this._refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._refresh.IndentBetweenImageAndText = 2;
            this._refresh.Name = "_refresh";

            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;

            // 
            // _editorHolder
            // 
            resources.ApplyResources(this._editorHolder, "_editorHolder");
            this._editorHolder.Name = "_editorHolder";
            this._editorHolder.UseDefaultBindings = true;

            // 
            // _itemsTreeView
            // 
            resources.ApplyResources(this._itemsTreeView, "_itemsTreeView");
            this._itemsTreeView.Name = "_itemsTreeView";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._itemsTreeView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorHolder);
            this.Controls.Add(this._warning);
            this.Controls.Add(this._header);
            this.Name = "DefinitionsPageView";
            this._warning.Panel.ResumeLayout(false);
            this._warning.Panel.PerformLayout();
            this._warning.ResumeLayout(false);
            this._warning.PerformLayout();
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private fields

        private IContainer components;

        private Garvanex.Controls.Controls.CscSplitterControl _splitter;

        private Garvanex.Controls.UserControls.CscBorder _warning;
        private Garvanex.Controls.Controls.CscLabel _warningLabel;

        private Csc.Views.PlaceHolderView _editorHolder;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscNewHeaderIconButton _refresh;

        private ItemsTreeView _itemsTreeView;

        #endregion
    }
}
