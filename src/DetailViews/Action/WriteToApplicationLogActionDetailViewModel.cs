/*
 * View model for the write-to-application-log action, whose Parameters string holds the log
 * message. It requires a non-blank message, treats the target as optional, and builds the
 * automatic title from the target's title and the action's display name.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class WriteToApplicationLogActionDetailViewModel : ActionDetailViewModel
	{
		private string _logMessage;

		public WriteToApplicationLogActionDetailViewModel() : base(ActionTypes.WriteToApplicationLog, UseOption.Optional)
		{
			AddValidationRule(() => LogMessage, () => this, x => !string.IsNullOrWhiteSpace(x.LogMessage),
			                  x => Properties.Resources.WriteToApplicationLogActionDetailViewModel_LogMessageField_Error);
		}

		public string LogMessage
		{
			get { return _logMessage; }
			[UsedImplicitly]
			set { SetProperty(ref _logMessage, value); }
		}

		public override void Load(ICSObject resource, ObjectResult response)
		{
			CentralServer.Action actionResource = (CentralServer.Action) resource;
			// A stored action of another type is not loaded at all; a new action of another type
			// is loaded with an empty message.
			if (!resource.IsNew() && actionResource.ActionType != MyActionType)
				return;
			
			base.Load(resource, response);
			
			// The field is set directly, bypassing the LogMessage setter. TrackChanges and
			// ResetChanges then make this loaded message the unchanged baseline.
			_logMessage = actionResource.ActionType == MyActionType ? actionResource.Parameters : String.Empty;

			TrackChanges(() => LogMessage);
			ResetChanges();

			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);
			
			((CentralServer.Action) resource).Parameters = _logMessage;
		}

		protected override string GenerateTitle()
		{
			string target = GetTarget()?.Title;
			string action = Utils.GetDisplayName(MyActionType);

			// With no target, the first format argument is null, which String.Format renders as
			// empty text.
			return String.Format(Properties.Resources.WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format, target, action);
		}
	}
}
