/*
 * Dialog content that shows the counter table with a search header, a refresh button and an OK
 * button. When a dialog view model is bound, the current search text is applied to its inner
 * counter table model and that model is then handed to the grid; on unbinding the grid is detached
 * and control bindings are cleared. Search edits, refresh clicks and F5 are all forwarded to that
 * inner model, and the search and refresh handlers do nothing while the view is unbound. Key
 * presses go to the grid first, so a key it claims never reaches the F5 handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// View of counter data
    /// </summary>
    public class CounterDataDetailView : CscXtraView, IDialogView, IInputEventPerformer
    {
        /// <summary>
        /// Table of counter rows; it gets the dialog's inner model as its ViewModel while the view
        /// is bound and is given the first chance at every key press.
        /// </summary>
        private CounterDataGridView _grid;

        #region constructors..........................................................................

        /// <summary>
        /// Constructor
        /// </summary>
        public CounterDataDetailView()
        {
            // Creates the header, refresh button and grid, so the handlers below can only be
            // attached after this call.
            this.InitializeComponent();

            // These handlers connect the grid to the dialog's inner table model and disconnect it
            // again.
            this.ViewModelBinding += this.ArchiveStatsEntryDetailView_ViewModelBinding;
            this.ViewModelUnbinding += this.ArchiveStatsEntryDetailView_ViewModelUnbinding;

            this._header.SearchControl.SearchTextChanged += this.SearchControl_SearchTextChanged;
            this._refresh.Click += this._refresh_Click;

        }
        #endregion

        /// <summary>
        /// Starts a reload of the inner table model without awaiting it, so the click returns at
        /// once. The IsBound check keeps the cast below from running when no view model is
        /// attached.
        /// </summary>
        void _refresh_Click(object sender, EventArgs e)
        {
            if (!this.IsBound)
            {
                return;
            }

            var vm = (CounterDataDetailDialogViewModel)this.ViewModel;
            vm.InnerModel.RefreshAsync();
        }

        #region properties ............................................................................

        /// <summary>
        /// Gets the dialog view model
        /// </summary>
        public IDialogViewModel DialogViewModel
        {
            get { return (IDialogViewModel)this.ViewModel; }
        }

        /// <summary>
        /// No accept button is exposed; the OK button is offered only as the cancel button below.
        /// </summary>
        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return this._ok; }
        }
        #endregion

        #region event processing ......................................................................

        /// <summary>
        /// Perform holded key
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // A key the grid can handle is passed to it and handling stops here, even for F5 if
            // the grid claims it.
            if (this._grid.CanPerformOnKeyDown(e))
            {
                this._grid.PerformOnKeyDown(e);
                return;
            }

            // F5 goes through the same path as a click on the refresh button and marks the key as
            // handled.
            if (e.KeyCode == Keys.F5)
            {
                this._refresh.PerformClick();
                e.Handled = true;    
            }
        }

        /// <summary>
        /// Can perform held key?
        /// </summary>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            if (this._grid.CanPerformOnKeyDown(e))
            {
                return true;
            }

            // F5 only counts as performable while the refresh button is visible and enabled;
            // otherwise this reports false.
            return e.KeyCode == Keys.F5 && this._refresh.Visible && this._refresh.Enabled;
        }
        #endregion

        #region control event hadlers .................................................................

        /// <summary>
        /// Handle model event
        /// </summary>
        private void ArchiveStatsEntryDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (CounterDataDetailDialogViewModel)this.ViewModel;

            // The search text is applied before the grid is attached, so a filter already typed in
            // the header is in effect when the grid first shows the rows.
            vm.InnerModel.Search(this._header.SearchControl.Text);
            this._grid.ViewModel = vm.InnerModel;
        }

        /// <summary>
        /// Handle model event
        /// </summary>
        private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var vm = (CounterDataDetailDialogViewModel)this.ViewModel;

            // Only the grid link and the control bindings are dropped; the inner model keeps the
            // search it was last given.
            this._grid.ViewModel = null;
            this.ControlBindings.Clear();
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // Search text can change while no view model is bound, and this guard keeps the cast
            // below from running then.
            if (!this.IsBound)
            {
                return;
            }

            var vm = (CounterDataDetailDialogViewModel)this.ViewModel;

            vm.InnerModel.Search(e.SearchString);
        }
        #endregion

        #region designer code ..........................................................................

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterDataDetailView));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._buttons = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._refresh = new CscNewHeaderIconButton();
            this._grid = new CounterDataGridView();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._buttons.SuspendLayout();
            this._header.ControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._buttons);
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.Name = "Panel";
            // 
            // _buttons
            // 
            resources.ApplyResources(this._buttons, "_buttons");
            this._buttons.Controls.Add(this._ok);
            this._buttons.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanelFormButtonAlignRight;
            this._buttons.Name = "_buttons";
            // 
            // _ok
            // 
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Controls.Add(this._refresh);
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = new System.Nullable<bool>(true);
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _refresh
            // 
            this._refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
            this._refresh.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_refresh.Appearance.ForeColor")));
            this._refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
            this._refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
            this._refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
            this._refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._refresh.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._refresh, "_refresh");
            this._refresh.Image = Images.icon_16_refresh;
            this._refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._refresh.IndentBetweenImageAndText = 2;
            this._refresh.Name = "_refresh";
            // 
            // _grid
            // 
            this._grid.AutoHideActions = false;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.Name = "_grid";
            // 
            // CounterDataDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "CounterDataDetailView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._buttons.ResumeLayout(false);
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttons;
        /// <summary>
        /// Returned as the dialog's cancel button by CancelButton.
        /// </summary>
        private Garvanex.Controls.Controls.CscSimpleButton _ok;
        private CscNewHeaderIconButton _refresh;

        #endregion designer code
    }
}
