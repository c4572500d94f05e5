using System;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action {
    /// <summary>
    /// Edits the topic, text and QoS of an action of type ActionTypes.MqttClientCommand.
    /// </summary>
    public class MqttClientActionDetailViewModel : ActionDetailViewModel {
        #region Fields

        private MqttClientWillQoS _qoS;
        private String _text;
        private String _topic;

        #endregion

        #region Constructors

        public MqttClientActionDetailViewModel() : base(ActionTypes.MqttClientCommand, UseOption.IgnoreData)
        {
            // Null, empty and whitespace-only topics fail this rule; the same rule applies to Text
            // below.
            AddValidationRule(
                           () => Topic,
                           () => this,
                           x => !String.IsNullOrWhiteSpace(x.Topic),
                           x => String.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(
                () => Text,
                () => this,
                x => !String.IsNullOrWhiteSpace(x.Text),
                x => String.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));


        }

        #endregion

        #region Bindable Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public String Text {
            get => _text;
            set => SetField2(ref _text, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public String Topic {
            get => _topic;
            set => SetField2(ref _topic, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public MqttClientWillQoS QoS {
            get => _qoS;
            set => SetField2(ref _qoS, value);
        }


        #endregion

        #region Methods

        public override void Load(ICSObject resource, ObjectResult response) {
            var action = (CentralServer.Action)resource;

            // If loading a new action, we cannot assume that the correct action type is passed in through 'resources'
            // that will come in as InitialAction. Therefore, if the type of action being loaded is the action type that
            // we are, treat the load as something we are capable of processing.
            if (!resource.IsNew() && action.ActionType != MyActionType) {
                return;
            }

            base.Load(resource, response);

            // A new action of another type starts from a blank MqttClientAction rather than
            // decoding that type's data.
            var mqttAction = action.ActionType == MyActionType ? action.DecodeAsMqttClientAction() : new MqttClientAction();
            // Fields are set directly and ResetChanges follows, so the loaded values become the
            // baseline for change tracking.
            _topic = mqttAction.Topic;
            _text = mqttAction.Text;
            _qoS = mqttAction.QoS;

            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request) {
            // Base fields are saved first, then the topic, text and QoS are encoded into the same
            // action object.
            base.Save(resource, request);
            var sendMailAction = new MqttClientAction() { Topic = Topic, Text = Text, QoS = QoS };
            var action = (CentralServer.Action)resource;
            sendMailAction.Encode(action);
        }

        protected override String GenerateTitle() {
            // With no target, String.Format renders the null title as an empty string.
            var target = GetTarget()?.Title;
            var actionType = MyActionType.GetDisplayName();

            return String.Format(Properties.Resources.SendMailActionDetailViewModel_GenerateTitle_Format, target, actionType);
        }

        #endregion
    }
}
