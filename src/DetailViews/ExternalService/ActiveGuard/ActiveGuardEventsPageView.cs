/*
 * Lays out the events page with a header, a warning banner, the events table, a splitter and the
 * item editor. On binding, each child view gets its part of the page view model. While the view
 * model reports that no data has been received, the banner shows an error message and the editor
 * is disabled. Unbinding detaches both child view models and clears all bindings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    public class ActiveGuardEventsPageView : CscXtraView
    {
        private IContainer components;
        private ActiveGuardEventsEditorView _editorView;
        private CscSplitterControl _splitter;
        private ActiveGuardEventsTableView _tableView;
        private CscViewHeaderControl _header;
        private CscBorder _warning;
        private CscLabel _warningLabel;

        public ActiveGuardEventsPageView()
        {
            InitializeComponent();

            // The splitter is shown only while the editor is visible.
            _editorView.VisibleChanged += _editorView_VisibleChanged;

            ViewModelBinding += ActiveGuardEventsPageView_ViewModelBinding;
            ViewModelUnbinding += ActiveGuardEventsPageView_ViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            _splitter.Visible = _editorView.Visible;
        }

        private void ActiveGuardEventsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (ActiveGuardEventsPageViewModel)ViewModel;

            _tableView.ViewModel = vm.TableViewModel;
            _editorView.ViewModel = vm.EditorViewModel;

            // A blank or whitespace-only DataErrorMessage is replaced by the generic
            // data-not-available text before it is formatted, and the result is trimmed.
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, vm, x => x.DataErrorMessage,
                x => string.Format(Resources.ActiveGuardEventsPageView_Unable_to_edit_page_properties, string.IsNullOrWhiteSpace(x) ? Resources.ActiveGuardEventsPageView_Data_is_not_available : x).Trim());
            // The banner is the inverse of IsDataReceived, while the editor's Enabled follows it
            // directly.
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, vm, x => x.IsDataReceived, x => !x);
            ControlBindings.AddOneWayBinding(_editorView, x => x.Enabled, vm, x => x.IsDataReceived);
        }

        private void ActiveGuardEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;
            // Clearing here removes the three one-way bindings added on binding, so the old view
            // model no longer drives these controls.
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The order of the Controls.Add calls sets the z-order. WinForms lays out docked controls
        /// from the last added to the first, so reordering those calls can change which control
        /// gets the outer edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(ActiveGuardEventsPageView));
            this._header = new CscViewHeaderControl();
            this._warning = new CscBorder();
            this._warningLabel = new CscLabel();
            this._splitter = new CscSplitterControl();
            this._tableView = new ActiveGuardEventsTableView();
            this._editorView = new ActiveGuardEventsEditorView();
            this._warning.Panel.SuspendLayout();
            this._warning.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Header;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _warning
            // 
            this._warning.Appearance.BackColor = (Color)resources.GetObject("_warning.Appearance.BackColor");
            this._warning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._warning, "_warning");
            this._warning.Borders = Borders.Bottom;
            this._warning.Name = "_warning";
            // 
            // _warning.Panel
            // 
            resources.ApplyResources(this._warning.Panel, "_warning.Panel");
            this._warning.Panel.BackColor = Color.Transparent;
            this._warning.Panel.Controls.Add(this._warningLabel);
            this._warning.Panel.Name = "Panel";
            // 
            // _warningLabel
            // 
            this._warningLabel.Appearance.Image = Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.CscControlProperties.ControlStyle = ControlStyleKind.Warning;
            this._warningLabel.CscControlProperties.UiStyleConrtollerStyle = Style.Warning;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _tableView
            // 
            resources.ApplyResources(this._tableView, "_tableView");
            this._tableView.Name = "_tableView";
            // 
            // _editorView
            // 
            resources.ApplyResources(this._editorView, "_editorView");
            this._editorView.Name = "_editorView";
            // 
            // ActiveGuardEventsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._tableView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorView);
            this.Controls.Add(this._header);
            this.Controls.Add(this._warning);
            this.Name = "ActiveGuardEventsPageView";
            this._warning.Panel.ResumeLayout(false);
            this._warning.Panel.PerformLayout();
            this._warning.ResumeLayout(false);
            this._warning.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
