/*
 * Edits the message of a write-to-audit-log action. The message is stored as plain text: Load
 * reads the action's Parameters string as it is, and Save writes the message straight back into
 * it. A message that is empty or only whitespace fails validation.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of the action that writes a message to the audit log; the message is kept in
    /// the action's Parameters.
    /// </summary>
    public class WriteToAuditLogActionDetailViewModel : ActionDetailViewModel
    {
        private string _logMessage;

        public WriteToAuditLogActionDetailViewModel() : base(ActionTypes.WriteToAuditLog, UseOption.Optional)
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
            CentralServer.Action actionResource = (CentralServer.Action)resource;
            // For an existing action of another type the method returns before base.Load, leaving
            // the message unchanged.
            if (!resource.IsNew() && actionResource.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            // This sets the field directly instead of going through the setter. A new action of
            // another type starts with an empty message.
            _logMessage = actionResource.ActionType == MyActionType ? actionResource.Parameters : String.Empty;

            // The loaded message is the unchanged baseline.
            TrackChanges(() => LogMessage);
            ResetChanges();

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // After base.Save, the action's Parameters is replaced with the message text as it is.
            base.Save(resource, request);

            ((CentralServer.Action)resource).Parameters = _logMessage;
        }

        protected override string GenerateTitle()
        {
            // The title shows only the action type's display name, not the message.
            return String.Format(Properties.Resources.ActionDetailViewModel_GenerateTitle_Format, Utils.GetDisplayName(MyActionType));
        }
    }
}
