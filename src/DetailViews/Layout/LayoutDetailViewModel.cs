/*
 * Lets the user edit a layout's title on a private clone. Load clones the given resource and
 * tracks its title, the Title setter writes into the clone and refreshes state, and Save copies
 * the title onto the passed object. A validation rule marks blank or whitespace titles as errors.
 * Load must run before IsNew or Title is read, since both read the clone.
 */
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Layout
{
	public class LayoutDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		CentralServer.Layout _resource;

		public LayoutDetailViewModel()
		{
			AddValidationRule(
			                  () => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Shell.Properties.Resources.LayoutDetailViewModel_TitleField_Error, ValidationSeverity.Error);

			RegisterProperty<LayoutDetailViewModel, bool>(x => IsNew, false);
		}

		public bool IsNew
		{
			get { return _resource.IsNew(); }
		}

		public string Title
		{
			get { return _resource.Title; }

			[UsedImplicitly]
			set
			{
				if (SetProperty(() => _resource.Title, x => _resource.Title = x, value, nameof(Title)))
				{
					UpdateState();
				}
			}
		}

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.Layout)resource.Clone();
			TrackChanges(() => _resource.Title);
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var layout = (CentralServer.Layout)resource;
			// When the clone itself is passed back, its title is already current, so nothing is
			// copied.
			if (!ReferenceEquals(layout, _resource))
			{
				layout.Title = _resource.Title;
			}
		}
	}
}
