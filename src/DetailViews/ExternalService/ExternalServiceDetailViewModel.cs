    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Validation;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The view model for an external service.
    /// </summary>
    public class ExternalServiceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private CentralServer.ICSObject _resource;

        /// <summary>
        /// Create a new instance of the <see cref="ExternalServiceDetailViewModel"/> class.
        /// </summary>
        public ExternalServiceDetailViewModel()
        {
            // Title must contain at least one non-whitespace character; null, empty or blank
            // titles show the TitleField error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Properties.Resources.ExternalServiceDetailViewModel_TitleField_Error);
            // Both commands can always execute; their CanExecute methods return true.
            SelectExternalServiceGroupCommand = new HardCommand(ExecuteSelectExternalServiceGroupCommand, CanExecuteSelectExternalServiceGroupCommand);
            ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);
        }

        public ICommand ChangeServerCommand { get; private set; }

        /// <summary>
        /// The external service group id of the external service.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int ExternalServiceGroupId { get; private set; }

        public ICommand SelectExternalServiceGroupCommand { get; private set; }

        /// <summary>
        /// The server id of the external service.
        /// </summary>
        [TrackChanges,
         NotifyPropertyChanged(false)]
        public int ServerId { get; private set; }

        /// <summary>
        /// Load the detail view from the parameter resource
        /// </summary>
        /// <param name="resource">Resource to load details from.</param>
        /// <param name="response">Call parameters for possible (synchronous) downloads.</param>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Stored before the service type check, so the resource is kept even when the rest of
            // loading is skipped.
            _resource = resource;

            // Throws InvalidCastException if the resource is not an ExternalService.
            var externalService = (CentralServer.ExternalService)_resource;

            // For this service type, Title, ServerId and the group id keep their previous values
            // and change tracking is not reset.
            if (externalService.ServiceType == CentralServer.ExternalService.CamioServiceType)
                return;//do nothing

            // Writes the field rather than the Title setter, so loading does not go through
            // SetProperty2.
            _title = externalService.Title;
            ServerId = externalService.ServerId;
            ExternalServiceGroupId = externalService.ParentId;
            // Runs after all three values are set, so the loaded values become the baseline and
            // the page does not start out changed.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Save the detail view to the parameter resource
        /// </summary>
        /// <param name="resource">Resource to save details to.</param>
        /// <param name="request">The update request the resource is saved with.</param>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var externalService = (CentralServer.ExternalService)resource;

            // All three values are written back every time, whether or not they changed.
            externalService.Title = _title;
            externalService.ServerId = ServerId;
            externalService.ParentId = ExternalServiceGroupId;
        }

        /// <summary>
        /// The title of the external service.
        /// </summary>
        [TrackChanges]
        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title, value, "Title");
        }

        private bool CanExecuteChangeServerCommand()
        {
            return true;
        }

        private bool CanExecuteSelectExternalServiceGroupCommand()
        {
            return true;
        }

        private void ExecuteChangeServerCommand()
        {
            // Only Id is set. SelectServer receives the resource by ref, and when it returns true
            // serverResource holds the chosen server.
            var s = new CentralServer.Server() { Id = ServerId };
            CentralServer.IResource serverResource = s;
            // Only servers that have the Server role and neither the CameraServer nor the
            // NvrServer role are offered. On false, ServerId stays unchanged.
            if (!Common.Utils.SelectServer(ref serverResource, true, x =>
                !x.HasRole(CentralServer.ServerRoles.CameraServer) && !x.HasRole(CentralServer.ServerRoles.NvrServer) && x.HasRole(CentralServer.ServerRoles.Server)))
                return;

            // ServerId is marked NotifyPropertyChanged(false), and Update() follows the
            // assignment.
            ServerId = serverResource.Id;
            Update();
        }

        private void ExecuteSelectExternalServiceGroupCommand()
        {
            // Same ref pattern as the server picker: the current group id is passed in and is
            // replaced only when selection returns true.
            CentralServer.IResource serverResource = new CentralServer.Resource() { Id = ExternalServiceGroupId };
            if (!Common.Utils.SelectExternalServiceGroup(ref serverResource))
                return;

            ExternalServiceGroupId = serverResource.Id;
            Update();
        }
    }
}
