/*
 * Keeps the editable state of a resource detail page: the title and, if the page was built with
 * icon support, an icon id. Load copies the title and the first ResourceIcon in the server
 * response into fields while updates are suspended, then resets change tracking so the loaded
 * values count as unchanged. Save writes the title back and adds an icon create or update to the
 * request only when the icon id differs from the loaded one. FillObjectRequest asks for
 * ResourceIcon objects in the same request that Load later reads.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews
{
    public class ResourceDetailPageViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
    {
        #region Fields

        private bool _hasIcon;
        private string _iconId;
        private IResource _resource;
        private ResourceIcon _resourceIcon;

        private string _title;

        #endregion Fields

        protected ResourceDetailPageViewModel(bool hasIcon)
        {
	        _hasIcon = hasIcon;
            SelectIconCommand = new HardCommand(ExecuteSelectIconCommand, CanExecuteSelectIconCommand);

            // Title is valid only when it is neither null, empty nor whitespace; the message comes
            // from a resource format string with no arguments.
            AddValidationRule(() => Title, () => this, viewModel => !string.IsNullOrWhiteSpace(viewModel.Title), viewModel => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        #region Public Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string IconId
        {
            get => _iconId;
            set => SetField2(ref _iconId, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
		public bool HasIcon
        {
            get => _hasIcon;
            private set => SetField2(ref _hasIcon, value);
        }

        public ICommand SelectIconCommand { get; }

        [NotifyPropertyChanged(false)]
        public bool IsSystemObject => _resource?.IsSystemObject ?? false;

        public virtual void Save(ICSObject csObject, UpdateRequest request)
        {
            Save((IResource)csObject, request);
        }

        public virtual void Load(ICSObject csObject, ObjectResult response)
        {
	        // Updates stay suspended until ResetChanges has run, so the values Load sets are
	        // recorded as the baseline and not as user edits.
	        SuspendUpdates();
	        Load((IResource)csObject, response);
			ResetChanges();
	        ResumeUpdates();
        }


        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => _title;
            set
            {
	            SetField2(ref _title, value);
			}
		}

		public override void FillObjectRequest(ObjectRequestEx request)
		{
			if (HasIcon)
			{
				request.RequestObjectType(CSObjectTypes.ResourceIcon);
			}
		}

		#endregion Public Properties

		protected virtual bool CanExecuteSelectIconCommand()
		{
			// System objects keep their icon, so the command is disabled for them.
			return !IsSystemObject;
		}

		protected virtual void Load(IResource resource, ObjectResult response)
		{
			_resource = resource;

			Title = _resource.Title;

			if (HasIcon)
			{
				// A null response or one with no ResourceIcon leaves _resourceIcon null and IconId
				// null.
				_resourceIcon = response?.GetCsObjects<ResourceIcon>()?.FirstOrDefault();

				IconId = _resourceIcon?.IconData;
			}
			else
			{
				// Clearing both fields keeps Save from comparing against an icon from an earlier
				// load.
				_resourceIcon = null;
				IconId = null;
			}

			Update();
		}

		protected virtual void Save(IResource resource, UpdateRequest request)
		{
			// The title is written back on every save, changed or not.
			resource.Title = Title;

			if (HasIcon)
			{
				// Save the icon.
				if (_resourceIcon?.IconData != IconId)
				{
					// With no loaded icon, a new one gets a fresh id and is tied to the resource
					// stored by Load, not to the resource passed in here.
					var resourceIcon = _resourceIcon?.CloneEx() ?? new ResourceIcon { Id = Globals.CurrentSession.IdGenerator.GetNextId(), ResourceId = _resource.Id };
					resourceIcon.IconData = IconId;

					// Add to request.
					var requestObject = new UpdateRequestObject(_resourceIcon == null ? RequestOperationType.Create : resourceIcon.IsNew() ? RequestOperationType.Create : RequestOperationType.Update, resourceIcon);
					request.UpdateRequestObjects.Add(requestObject);
				}
			}
		}

		private void ExecuteSelectIconCommand()
        {
            var iconId = IconId;
            // IconId changes only when the picker returns true, so cancelling leaves it as it was.
            if (Views.Common.Utils.SelectBuiltInIcon(ref iconId))
            {
                IconId = iconId;
                Update();
            }
        }
    }
}
