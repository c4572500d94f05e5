/*
 * Shows a dialog form for creating a replication, binding its picker boxes, offset field and
 * footer buttons to a CreateReplicationViewModel. The constructor attaches the bind and unbind
 * handlers and then assigns a new view model. When binding runs, each picker's text edit is tied
 * to an id property and its button to a select command. The recording configuration box and the
 * warning label appear only for the built-in replication model. Unbinding clears every registered
 * binding.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using CentralServer;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.Common
{
    public partial class CreateReplicationView : CscXtraView, IDialogView
    {
        public CreateReplicationView()
        {
            InitializeComponent();

            // The handlers are attached before the view model is assigned at the end of the
            // constructor.
            ViewModelBinding += CreateReplicationView_ViewModelBinding;
            ViewModelUnbinding += CreateReplicationView_ViewModelUnbinding;

            this.AcceptButton = _footer.OkButton;
            this.CancelButton = _footer.CancelButton;

            ViewModel = new CreateReplicationViewModel();
        }

        /// <summary>
        /// The getter casts base.ViewModel, so it throws if the base holds a view model of another
        /// type.
        /// </summary>
        public CreateReplicationViewModel ViewModel
        {
            get
            {
                return (CreateReplicationViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        #region IDialogView Members

        /// <summary>
        /// Hands the dialog host the same view model object, typed as its dialog interface.
        /// </summary>
        public IDialogViewModel DialogViewModel
        {
            get
            {
                return this.ViewModel;
            }
        }

        /// <summary>
        /// These get-only properties are set once in the constructor, to the footer's OK and Cancel
        /// buttons.
        /// </summary>
        public IButtonControl AcceptButton { get; }

        public IButtonControl CancelButton { get; }

        #endregion




        private void CreateReplicationView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = ViewModel;

            ControlBindings.BindResourceId(_folderId.CscIconTextEditButton.IconTextEdit, viewModel, x => x.FolderId);
            ControlBindings.AddCommandBinding(_folderId.CscIconTextEditButton.SimpleButton, viewModel.SelectFolderIdCommand);
            // The folder picker is still bound to FolderId and its command, but it is hidden from
            // the user.
            _folderId.Visible = false;

            ControlBindings.BindDeviceModelId(_model.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ModelId);
            ControlBindings.AddCommandBinding(_model.CscIconTextEditButton.SimpleButton, viewModel.SelectModelIdCommand);

            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerCommand);

            ControlBindings.BindResourceId(_recordingConfig.CscIconTextEditButton.IconTextEdit, viewModel, x => x.RecordingConfigurationId);
            ControlBindings.AddCommandBinding(_recordingConfig.CscIconTextEditButton.SimpleButton, viewModel.SelectRecordingConfigurationCommand);

            ControlBindings.BindServerStorageId(_mainstreamStorage.CscIconTextEditButton.IconTextEdit, viewModel, x => x.MainstreamStorageId);
            ControlBindings.AddCommandBinding(_mainstreamStorage.CscIconTextEditButton.SimpleButton, viewModel.SelectStorageCommand);
            
            ControlBindings.AddBinding(_replicationOffsetDays.Edit, x => x.EditValue, viewModel, x => x.ReplicationOffsetDays);

            // Visibility follows ModelId one way only, so changing the model shows or hides the
            // recording configuration box.
            ControlBindings.AddOneWayBinding(_recordingConfig, x => x.Visible, viewModel, x => x.ModelId, x => x == BuiltInDeviceModels.Replication);

            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Visible, viewModel, x => x.ModelId, x => x == BuiltInDeviceModels.Replication);

            ControlBindings.AddCommandBinding(_footer.OkButton, viewModel.OkCommand);
            ControlBindings.AddCommandBinding(_footer.CancelButton, viewModel.CancelCommand);

            // Validation errors from the view model are shown on this view's controls.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });


            // Maps the offset property name to its on-screen caption, so messages about it name
            // the field as the user sees it.
            viewModel.FieldNames[Conventions.PropertyName<CreateReplicationViewModel, Int32>(x => x.ReplicationOffsetDays)] = _replicationOffsetDays.Caption;
        }

        void CreateReplicationView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removing all bindings stops controls from updating a view model that is being
            // detached.
            this.ControlBindings.Clear();
        }
    }
}
