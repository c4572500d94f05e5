/*
 * Holds the state of an SMS action: the phone number and the message text, each change-tracked and
 * validated as non-blank, with the phone number also checked for format. Load copies an SmsData
 * decoded from a CentralServer.Action into the properties and then resets change tracking. Save
 * lets the base class write its part first, then encodes the properties back into the action.
 */
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendSmsActionDetailViewModel : ActionDetailViewModel
    {
        public SendSmsActionDetailViewModel()
            : base(ActionTypes.SendSms, UseOption.Immediate)
        {
            AddValidationRule(() => PhoneNumber, () => this, x => !string.IsNullOrWhiteSpace(x.PhoneNumber), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => PhoneNumber, () => this, x => x.PhoneNumber.IsValidPhoneNumber(), x => string.Format(Resources.GenericValidation_FieldIsNotValidPhoneNumber_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => SmsText, () => this, x => !string.IsNullOrWhiteSpace(x.SmsText), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
        }


        /// <summary>
        /// Despite the order of declarations, this field backs PhoneNumber below, not SmsText.
        /// </summary>
        private string _phoneNumber;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string SmsText
        {
            get { return _smsText; }
            set { SetField2(ref _smsText, value); }
        }

        /// <summary>
        /// This field backs SmsText above.
        /// </summary>
        private string _smsText;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string PhoneNumber
        {get { return _phoneNumber; }set {  SetField2(ref _phoneNumber, value);}}

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type is skipped entirely, leaving the current values
            // untouched, while new resources always load.
            if(!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);
            // A new action not yet of the SMS type gets a fresh SmsData, so both fields start from
            // its defaults.
            var data = action.ActionType == MyActionType
                 ? action.DecodeAsSmsData()
                 : new SmsData();

            SmsText = data.Text;
            PhoneNumber = data.PhoneNumber;

            // Resetting after the assignments keeps the loaded values from being tracked as user
            // edits.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The base class saves its fields first, and then the SMS data is encoded into the
            // same action.
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;

            ParameterHelper.Encode(new SmsData
            {
                Text = SmsText,
                PhoneNumber = PhoneNumber
            }, action);
        }

        protected override string GenerateTitle()
        {
            // With no target this is null, which string.Format renders as an empty string.
            string target = GetTarget()?.Title;
            string actionType = MyActionType.GetDisplayName();

            return string.Format(Properties.Resources.SendMailActionDetailViewModel_GenerateTitle_Format, target, actionType);
        }
    }
}
