/*
 * Edits server access-control settings, which hold severity colors. Load finds the policies object
 * among the parent's objects and copies its colors into the severity sub-model. Save writes the
 * edited colors back into that policies object and makes sure it is queued in the update request
 * once.
 */
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public class AccessControlConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		public AccessControlConfigurationViewModel()
		{
			SeverityPageViewModel = new SeverityPageViewModel();
			RegisterSubModel(() => SeverityPageViewModel);
		}

		[TrackChanges(TrackChangesDetectionOptions.IgnoreIdentifyChanges)]
		public SeverityPageViewModel SeverityPageViewModel { get; }
		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.Server)resource.Clone();
			// SingleOrDefault yields null when no policies object is present and throws when there
			// is more than one. With null, the severities are left as they were.
			_policies = (Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);

			if (_policies != null)
			{
				var policies = _policies.GetAccessControlConfiguration();

				// ToDictionary builds a new dictionary, so edits in the sub-model do not reach the
				// policies object until Save copies them back.
				SeverityPageViewModel.Severities = policies.SeverityColors.ToDictionary(x => x.Key, x => x.Value);
				SeverityPageViewModel.Load();
			}

			// Resetting after the copy makes the loaded values the baseline, so loading alone
			// never reports the page as changed.
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			// Save writes nothing when handed the very instance stored by Load; it compares
			// references, not contents.
			if (resource == _resource)
			{
				return;
			}

			if (_policies != null)
			{
				var policies = _policies.GetAccessControlConfiguration();

				//general
				SeverityPageViewModel.Save();

				//save values
				policies.SeverityColors = SeverityPageViewModel.Severities.ToDictionary(x => x.Key, x => x.Value);

				//Set updated model
				_policies.SetAccessControlConfiguration(policies);

				//Update my request
				if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == _policies) is null)
				{
					request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
				}
			}

		}
		private Policies _policies;
		private CentralServer.Server _resource;
	}
}
