using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.ChannelSettings
{
    public class ChannelsView : CscXtraUserControl, IView
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _garvanexTableLayoutPanel1;
        private CscLine _line1;
        private CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private CscSimpleButton _cancelButton;
        private CscSimpleButton _applyButton;
        private CscTextBox _channelName;

        public ChannelsView()
        {
            InitializeComponent();
            var backColor = System.Drawing.Color.FromArgb(0xD5, 0xEA, 0xEB);
            _channelName.TextEdit.Properties.Appearance.BackColor = backColor;
        }

        public ChannelsView(ChannelsViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Just another syntextic sugar to access ViewModel in a typed manner.
        /// </summary>
        public ChannelsViewModel ViewModel { get; private set; }

        #region Implementation of IView

        object IView.ViewModel
        {
            get { return ViewModel; }
            set { }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/>
        /// event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event
        /// data.</param>
        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }


        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_applyButton, ViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            ControlBindings.AddBinding(_channelName.TextEdit,
                x => x.EditValue,
                ViewModel, x => x.ChannelName,
                null, null,
                DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddActionBinding(_channelName.TextEdit, ViewModel.ChannelNameProperty,
               x => x.IsChanged, PropertyUpdated);

            ControlBindings.AddOneWayBinding(_channelName, x => x.Enabled, ViewModel, x => x.IsMultiple, x => !x);
        }


        private void PropertyUpdated(BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            e.Properties.NullText = p.IsValue ? String.Empty : Resources.ChannelsView_NullText_Empty;
        }

        #endregion

        /// <summary>
        /// Releases the unmanaged resources used by the 
        /// <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally 
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged 
        /// resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelsView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._scrollable = new CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._channelName = new CscTextBox();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._applyButton = new CscSimpleButton();
            this._cancelButton = new CscSimpleButton();
            this._line1 = new CscLine();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelName.TextEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._scrollable, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._commandFlowLayout, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._line1, 0, 1);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _scrollable
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._channelName, 0, 0);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _channelName
            // 
            resources.ApplyResources(this._channelName, "_channelName");
            this._channelName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._channelName.Name = "_channelName";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // ChannelsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._garvanexTableLayoutPanel1);
            this.Name = "ChannelsView";
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelName.TextEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
