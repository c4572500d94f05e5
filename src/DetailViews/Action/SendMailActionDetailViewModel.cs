/*
 * Edits the recipients, subject and body of a send-mail action. Load decodes the action's MailData
 * into the three change-tracked properties, then resets the tracked changes so the loaded values
 * count as unchanged. Save runs the base Save and then encodes the current values back into the
 * action's parameters. Only To is validated, so Subject and Body may be left empty.
 */
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of the action that sends a mail: recipients, subject and body, stored as
    /// MailData encoded into the action's parameters.
    /// </summary>
    public class SendMailActionDetailViewModel : ActionDetailViewModel
    {
        private string _to;
        private string _subject;
        private string _body;

        public SendMailActionDetailViewModel()
            : base(ActionTypes.SendMail, UseOption.Optional)
        {
            // A mail needs at least one recipient; whitespace-only counts as none.
            AddValidationRule(() => To, () => this, x => !string.IsNullOrWhiteSpace(x.To),
                x => Resources.SendMailActionDetailViewModel_ToField_Error, ValidationSeverity.Error);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string To
        {
            get { return _to; }
            set { SetField2(ref _to, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Subject
        {
            get { return _subject; }
            set { SetField2(ref _subject, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Body
        {
            get { return _body; }
            set { SetField2(ref _body, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // For an existing action of another type the method returns before base.Load, so
            // nothing is loaded and the properties keep their earlier values.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);
            // A new action of another type starts from an empty MailData instead of decoding.
            var data = action.ActionType == MyActionType ? action.DecodeAsMailData() : new MailData();

            To = data.To;
            Subject = data.Subject;
            Body = data.Body;

            // This runs after the assignments above, so filling the fields while loading is not
            // counted as a user edit.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            // This runs after base.Save and writes all three current values into the action,
            // whether or not they were changed.
            ParameterHelper.Encode(new MailData
            {
                To = To,
                Subject = Subject,
                Body = Body
            }, action);
        }

        protected override string GenerateTitle()
        {
            // With no target the null-conditional gives null, which string.Format renders as an
            // empty string in that placeholder.
            string target = GetTarget()?.Title;
            string actionType = MyActionType.GetDisplayName();

            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, target, actionType);
        }
    }
}
