/*
 * Page view model for a server storage's details page, with the title as its only editable field.
 * Load copies the storage's title into the change-tracked Title property and marks the object as
 * new when its Id is below zero. Save writes the edited title onto the object passed in. A
 * validation rule reports an empty or whitespace-only title as an error.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
	public class ServerStorageDetailViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
	{
		private object _object;
		private string _title;

		public ServerStorageDetailViewModel()
		{
			AddValidationRule(() => Title, () => this,
				x => !string.IsNullOrWhiteSpace(x.Title),
				x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
				ValidationSeverity.Error
			);
		}

		public bool IsNew { get; set; }
		
		[TrackChanges]
		public string Title
		{
			[UsedImplicitly]
			set { SetProperty2(ref _title, value, nameof(Title)); }
			get { return _title; }
		}

		public void Load(ICSObject csObject, ObjectResult response)
		{
			_object = csObject;
			var serverStorage = (CentralServer.ServerStorage)_object;
			Title = serverStorage.Title;
			IsNew = serverStorage.Id < 0;
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			((CentralServer.ServerStorage)resource).Title = _title;
		}
	}
}
