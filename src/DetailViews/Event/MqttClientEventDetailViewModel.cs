#region Using Directives

using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Event
{
	/// <summary>
	/// Settings for an event raised by a message that an MQTT client receives: the topic, the text
	/// the message must hold (plain or a regular expression) and the QoS of the subscription. They
	/// are kept encoded in the event resource through ParameterHelper.
	/// </summary>
	public class MqttClientEventDetailViewModel
		: EventDetailViewModel
	{
		#region Fields 

		private bool _isRegExp;
		private MqttClientWillQoS _qoS;
		private string _text;
		private string _topic;

		#endregion

		#region Constructors 

		/// <summary>
		/// The source is the MQTT client that receives the messages. Validation runs only on
		/// accept; Text must be a valid regular expression only while IsRegExp is set.
		/// </summary>
		public MqttClientEventDetailViewModel()
			: base(EventTypes.MqttClient, UseOption.Required)
		{
			Validation = ValidationType.OnAccept;

			AddValidationRule(() => Topic,
			                  () => this,
			                  x => !String.IsNullOrWhiteSpace(x.Topic),
			                  x => String.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			AddValidationRule(() => Text,
			                  () => this,
			                  x => (!x.IsRegExp || BoostRegex.QuickValidate(x.Text, false)),
			                  x => String.Format(Properties.Resources.GenericValidation_Field_NotValidRegexp_ErrorFormat));
		}

		#endregion
		#region Properties 

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsRegExp
		{
			get { return _isRegExp; }
			set { SetField2(ref _isRegExp, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public MqttClientWillQoS QoS
		{
			get { return _qoS; }
			set { SetField2(ref _qoS, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Text
		{
			get { return _text; }
			set { SetField2(ref _text, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Topic
		{
			get { return _topic; }
			set { SetField2(ref _topic, value); }
		}

		#endregion
		#region Overrides 

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var eventResource = (CentralServer.Event)resource;
			// An existing event of another type loads nothing; a new resource starts from default
			// settings.
			if (!resource.IsNew() && eventResource.EventType != MyEventType)
				return;

			base.Load(resource, response);

			var settings = eventResource.EventType == MyEventType ? eventResource.DecodeAsMqttClientEvent() : new MqttClientEvent();
			Topic = settings.Topic;
			Text = settings.Text;
			IsRegExp = settings.IsRegularExpression;
			QoS = settings.QoS;

			// The loaded values are the baseline, not user edits.
			ResetChanges();
			Update();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			var eventResource = (CentralServer.Event)resource;
			ParameterHelper.Encode(new MqttClientEvent
			                       {
			                           Topic = Topic,
			                           Text = Text,
			                           IsRegularExpression = IsRegExp,
			                           QoS = QoS
			                       }, eventResource);
		}

		protected override string GenerateTitle()
		{
			// With no source, the source title is null and shows as empty text.
			string sourceTitle = GetSource()?.Title;
			string eventTypeTitle = Csc.Data.Localization.Utils.GetDisplayName(MyEventType);

			return String.Format(Properties.Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventTypeTitle);
		}

		#endregion
	}
}
