/*
 * Shows an external service's title, group and server, and connects those controls to
 * ExternalServiceDetailViewModel when a view model is bound. The constructor builds the controls,
 * then subscribes to ViewModelBinding. The handler registers the bindings: a two-way title, a
 * one-way name and icon for group and server, command bindings for the two search buttons, and an
 * error manager over the view model. The group and server edits are set read-only, so those values
 * change only through the commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The detail view for an external service.
    /// </summary>
    public class ExternalServiceDetailView : Csc.Views.DetailView
    {
        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _titleDetailedTextbox;
        /// <summary>
        /// Its text and icon follow ExternalServiceGroupId, and its button runs
        /// SelectExternalServiceGroupCommand.
        /// </summary>
        private CscIconEditBox _externalServiceGroup;
        /// <summary>
        /// Its text and icon follow ServerId, and its button runs ChangeServerCommand.
        /// </summary>
        private CscIconEditBox _serverId;


        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalServiceDetailView"/> class.
        /// </summary>
        public ExternalServiceDetailView()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so every control the handler binds to already
            // exists.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if a view model of any other type is bound.
            var vm = (ExternalServiceDetailViewModel)ViewModel;

            // The text is pushed on every property change, not on leaving the field, so the view
            // model's non-blank Title rule is checked as the user types.
            ControlBindings.AddBinding<CscTextEdit, string, ExternalServiceDetailViewModel, string>(
                _titleDetailedTextbox.TextEdit, x => x.Text, vm, x => x.Title, updateMode: DataSourceUpdateMode.OnPropertyChanged);


            // One-way, because the group is changed only by the command; the id is shown through
            // ResourceDisplayNameFormatter, and unlike the server there is no special case for 0.
            ControlBindings.AddOneWayBinding<CscIconTextEdit, object, ExternalServiceDetailViewModel, int>(
                    _externalServiceGroup.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ExternalServiceGroupId, x => x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // The icon comes from the resource's image type, looked up in the current session's
            // data-reader cache.
            ControlBindings.AddOneWayBinding<CscIconTextEdit, object, ExternalServiceDetailViewModel, int>(
                    _externalServiceGroup.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.ExternalServiceGroupId, x => ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));

            //-------------------------
            //External service group
            //-------------------------

            // Bind external service group search button to SelectExternalServiceGroupCommand
            ControlBindings.AddCommandBinding(_externalServiceGroup.CscIconTextEditButton.SimpleButton,
                ((ExternalServiceDetailViewModel)ViewModel).SelectExternalServiceGroupCommand, BindingOptions.CommandTriggersOnly);

            //-------------------------
            //Server
            //-------------------------

            // Bind server edit box to ServerId
            ControlBindings.AddOneWayBinding<CscIconTextEdit, object, ExternalServiceDetailViewModel,
                int>(
                _serverId.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ServerId, x => x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // Returns a null image when ServerId is 0, to match the None text of the binding
            // above. For example, 0 gives None and no icon, while any other id gives its formatted
            // name and a 16-pixel icon.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding<CscIconTextEdit, object, ExternalServiceDetailViewModel,
                    int>(
                _serverId.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.ServerId,
                x => x == 0? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));


            // Bind server search button to ChangeServerCommand
            ControlBindings.AddCommandBinding(_serverId.CscIconTextEditButton.SimpleButton,
                ((ExternalServiceDetailViewModel)ViewModel).ChangeServerCommand, BindingOptions.CommandTriggersOnly);

            // Bind error provider
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
            
        }

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> to discard managed resources; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true; base.Dispose
            // is called in both cases.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._serverId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._externalServiceGroup = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._serverId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._serverId, 0, 1);
            this._table.Controls.Add(this._externalServiceGroup, 0, 1);
            this._table.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _serverId
            // 
            resources.ApplyResources(this._serverId, "_serverId");
            this._serverId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._serverId.IconTextEditProperties.Image = null;
            this._serverId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._serverId.IconTextEditProperties.ReadOnly = true;
            this._serverId.IsButtonVisible = true;
            this._serverId.Name = "_serverId";
            // 
            // _externalServiceGroup
            // 
            resources.ApplyResources(this._externalServiceGroup, "_externalServiceGroup");
            this._externalServiceGroup.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._externalServiceGroup.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._externalServiceGroup.IconTextEditProperties.Image = null;
            this._externalServiceGroup.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._externalServiceGroup.IconTextEditProperties.ReadOnly = true;
            this._externalServiceGroup.IsButtonVisible = true;
            this._externalServiceGroup.Name = "_externalServiceGroup";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // ExternalServiceDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ExternalServiceDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._serverId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
