/*
 * Binds a detail page for an SMS authentication notification to its view model. The page edits the
 * notification's title and shows the chosen GSM modem as text and an icon. The constructor builds
 * the controls and names the view model type, then waits for the base view's ViewModelBinding
 * event. That handler does all the wiring: the title is bound both ways, and the modem display is
 * bound one way from ProviderResourceId. A button runs the view model's select command, so the
 * modem is only changed through that command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
    public partial class SmsAuthNotificationDetailPageView : DetailPageView
    {
        public SmsAuthNotificationDetailPageView()
        {
            this.InitializeComponent();

            this.ViewModelType = typeof(SmsAuthNotificationDetailViewModel);
            this.ViewModelBinding += this.OnViewModelBinding;
        }

        /// <summary>
        /// The hard cast means the bound view model must be a SmsAuthNotificationDetailViewModel,
        /// matching ViewModelType; any other type throws InvalidCastException here.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (SmsAuthNotificationDetailViewModel)this.ViewModel;

            //Title
            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.EditValue, vm, x => x.Title);

            //Gsm Modem
            this.ControlBindings.AddOneWayBinding(
                this._gsmModem.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                vm,
                x => x.ProviderResourceId,
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // A ProviderResourceId of zero means no modem: the text binding above shows
            // Resources.None and this one sets no image. Any other id gets its image type through
            // the current session's data cache.
            this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                this._gsmModem.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                vm,
                x => x.ProviderResourceId,
                x => x != 0 ? x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache).GetImage16() : null);

            // The modem editor is set read-only in InitializeComponent, so this button's
            // SelectGsmModemCommand is the only control on the page that changes the selection.
            this.ControlBindings.AddCommandBinding(this._gsmModem.CscIconTextEditButton.SimpleButton, vm.SelectGsmModemCommand, BindingOptions.OneWay);

            // FieldNames maps view-model property names to the captions the user sees next to each
            // editor.
            vm.FieldNames[nameof(SmsAuthNotificationDetailViewModel.Title)] = this._title.Caption;
            vm.FieldNames[nameof(SmsAuthNotificationDetailViewModel.ProviderResourceId)] = this._gsmModem.Caption;

            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SmsAuthNotificationDetailPageView));
            this._container = new CscScrollableControl();
            this._table = new CscTableLayoutPanel();
            this._gsmModem = new global::Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gsmModem.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header.Panel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.BackColor = Color.Transparent;
            this._container.ControlDockStyle = DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = Color.Transparent;
            this._table.Controls.Add(this._gsmModem, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Name = "_table";
            // 
            // _gsmModem
            // 
            resources.ApplyResources(this._gsmModem, "_gsmModem");
            this._gsmModem.EditMaximumSize = new Size(380, 0);
            this._gsmModem.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._gsmModem.IconTextEditProperties.Image = null;
            this._gsmModem.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._gsmModem.IconTextEditProperties.ReadOnly = true;
            this._gsmModem.IsButtonVisible = true;
            this._gsmModem.Name = "_gsmModem";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "SmsAuthNotificationrDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gsmModem.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
