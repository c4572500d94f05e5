/*
 * Shows a dialog with a searchable, refreshable grid of protected intervals, and closes through a
 * single OK button. Binding takes the inner model from the dialog view model, applies the header's
 * current search text to it, and then attaches it to the grid. Unbinding detaches the grid and
 * clears the control bindings. Keyboard handling gives the grid the first chance at a key, then
 * treats F5 as a refresh. Both search and refresh do nothing while the view is unbound.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Layouts;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ProtectedIntervalDetailView : CscXtraView, IDialogView
    {
        private IContainer components;
        private CscViewHeaderControl _header;
        private CscViewFooterControl _footer;
        private CscFlowLayoutPanel _buttons;
        private CscSimpleButton _ok;
        private ProtectedIntervalGridView _grid;

        private Garvanex.Controls.Controls.CscNewHeaderIconButton _refresh;

        /// <summary>
        /// Handlers are attached once here and never detached; the binding handlers decide what
        /// each event does with the current view model.
        /// </summary>
        public ProtectedIntervalDetailView()
        {
            InitializeComponent();

            ViewModelBinding += ArchiveStatsEntryDetailView_ViewModelBinding;
            ViewModelUnbinding += ArchiveStatsEntryDetailView_ViewModelUnbinding;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
            _refresh.Click += _refresh_Click;
        }

        /// <summary>
        /// The grid gets the key first, so F5 only refreshes when the grid does not claim it.
        /// PerformClick routes through _refresh_Click, which keeps the same IsBound check as a
        /// mouse click.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e)) 
            {
                _grid.PerformOnKeyDown(e);
                return;
            }

            if (e.KeyCode == Keys.F5)
            {
                _refresh.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mirrors PerformOnKeyDown, but claims F5 only while the refresh button is visible and
        /// enabled, so a hidden or disabled button lets the key pass on.
        /// </summary>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e)) 
            {
                return true;
            }

            return e.KeyCode == Keys.F5 && _refresh.Visible && _refresh.Enabled;
        }

        #region Actions

        /// <summary>
        /// The IsBound check comes first because ViewModel is cast with a null-forgiving operator.
        /// The refresh task is started and not awaited.
        /// </summary>
        private void _refresh_Click(object? sender, EventArgs e)
        {
            if (!IsBound)
            {
                return;
            }

            var viewModel = (ProtectedIntervalDetailDialogViewModel)ViewModel!;
            viewModel.InnerModel.RefreshAsync();
        }

        /// <summary>
        /// Search text typed before binding is not lost: the binding handler reads the same box and
        /// applies it.
        /// </summary>
        private void SearchControl_SearchTextChanged(object? sender, SearchTextChangedEventArgs e)
        {
            if (!IsBound)
            {
                return;
            }

            var viewModel = (ProtectedIntervalDetailDialogViewModel)ViewModel!;
            viewModel.InnerModel.Search(e.SearchString);
        }

        #endregion

        /// <summary>
        /// The grid is cleared before the control bindings, so the grid no longer refers to the
        /// inner model once this view is unbound.
        /// </summary>
        private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object? sender, EventArgs e)
        {
            var viewModel = (ProtectedIntervalDetailDialogViewModel)ViewModel!;

            _grid.ViewModel = null;

            ControlBindings.Clear();
        }

        /// <summary>
        /// Search is applied before the grid gets the model, so the first display already matches
        /// the text in the header box.
        /// </summary>
        private void ArchiveStatsEntryDetailView_ViewModelBinding(object? sender, EventArgs e)
        {
            var viewModel = (ProtectedIntervalDetailDialogViewModel)ViewModel!;

            viewModel.InnerModel.Search(_header.SearchControl.Text);

            _grid.ViewModel = viewModel.InnerModel;
        }

        #region IDialogView members

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel!;

        /// <summary>
        /// Having no accept button means Enter does not close the dialog through this property.
        /// </summary>
        public IButtonControl? AcceptButton => null;

        /// <summary>
        /// The OK button acts as the cancel button, so the dialog's cancel action goes through it.
        /// </summary>
        public IButtonControl CancelButton => _ok;

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the container controls while children and resources are set, then
        /// resumed in reverse nesting order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProtectedIntervalDetailView));
            _footer = new CscViewFooterControl();
            _buttons = new CscFlowLayoutPanel();
            _ok = new CscSimpleButton();
            _header = new CscViewHeaderControl();
            _refresh = new CscNewHeaderIconButton();
            _grid = new ProtectedIntervalGridView();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            _buttons.SuspendLayout();
            _header.ControlPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(_footer, "_footer");
            _footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            _footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            _footer.Panel.Controls.Add(_buttons);
            _footer.Panel.Name = "Panel";
            // 
            // _buttons
            // 
            resources.ApplyResources(_buttons, "_buttons");
            _buttons.Controls.Add(_ok);
            _buttons.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.OkCancelDialogButtonPanel;
            _buttons.Name = "_buttons";
            // 
            // _ok
            // 
            _ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.OkCancelDialogButtonExceptButtonSize;
            _ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AcceptButton;
            resources.ApplyResources(_ok, "_ok");
            _ok.Name = "_ok";
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Controls.Add(_refresh);
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            // 
            // _refresh
            // 
            _refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            _refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
            _refresh.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_refresh.Appearance.ForeColor")));
            _refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
            _refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
            _refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
            _refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _refresh.DialogResult = DialogResult.None;
            _refresh.Image = Images.icon_16_refresh;
            _refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            _refresh.IndentBetweenImageAndText = 2;
            resources.ApplyResources(_refresh, "_refresh");
            _refresh.Name = "_refresh";
            // 
            // _grid
            // 
            _grid.AutoHideActions = false;
            resources.ApplyResources(_grid, "_grid");
            _grid.Name = "_grid";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_grid);
            Controls.Add(_footer);
            Controls.Add(_header);
            Name = "ProtectedIntervalDetailView";
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            _buttons.ResumeLayout(false);
            _header.ControlPanel.ResumeLayout(false);
            _header.ControlPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
