/*
 * Holds the settings of an "SMS message received" event: Text, PhoneNumber and IsRegExp. Load
 * decodes them from the event resource, and Save encodes them back after the base has saved. When
 * changes are accepted, Text must be a valid regular expression if IsRegExp is set. GenerateTitle
 * combines the source's title with the display name of the event type.
 */
#region Using Directives

using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using EventType = CentralServer.EventTypes;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Event
{
	public class SmsMessageReceivedEventDetailViewModel 
		: EventDetailViewModel
	{
		#region Fields 

		private bool _isRegExp;
		private string _phoneNumber;
		private string _text;

		#endregion

		#region Constructors 

		/// <summary>
		/// The rule passes whenever IsRegExp is false, so plain text is never checked with
		/// BoostRegex; it is checked only when IsRegExp is set, and only when changes are accepted.
		/// </summary>
		public SmsMessageReceivedEventDetailViewModel()
			: base(EventType.SmsMessageReceived, UseOption.Optional)
		{
			// Configure basic validation
			Validation = ValidationType.OnAccept;

			// Add basic rules...
			AddValidationRule(() => Text,
			                  () => this,
			                  x => (!x.IsRegExp || BoostRegex.QuickValidate(x.Text, false)),
			                  x => string.Format(Properties.Resources.GenericValidation_Field_NotValidRegexp_ErrorFormat));
		}

		#endregion
		#region Properties 

		/// <summary>
		/// Decides whether the validation rule checks Text, and is saved as IsRegularExpression.
		/// </summary>
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsRegExp
		{
			get { return _isRegExp; }
			set { this.SetField2(ref _isRegExp, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string PhoneNumber
		{
			get { return _phoneNumber; }
			set { this.SetField2(ref _phoneNumber, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Text
		{
			get { return _text; }
			set { this.SetField2(ref _text, value); }
		}

		#endregion
		#region Overrides 

		/// <seealso cref="ViewModel{T}.Load(T, ObjectResult)" />
		public override void Load(ICSObject resource,
		                          ObjectResult response)
		{
			// Validate...
			var eventResource = (CentralServer.Event)resource;
			// An existing event of another type is ignored entirely and base.Load is skipped; a
			// new resource continues even when its type differs.
			if (!resource.IsNew() && eventResource.EventType != this.MyEventType)
			            	return;

			// Forward to base...
			base.Load(resource, response);

			// Load data...
			var settings = ((eventResource.EventType == this.MyEventType) ? ParameterHelper.DecodeAsSmsMessageReceivedEvent(eventResource) : new SmsMessageReceivedEvent());
			// For example, a new resource of another type takes its values from a fresh
			// SmsMessageReceivedEvent rather than from decoded parameters.
			this.Text = settings.Text;
			this.PhoneNumber = settings.PhoneNumber;
			this.IsRegExp = settings.IsRegularExpression;

			// Reset state...
			this.ResetChanges();
			// ResetChanges runs after the fields are assigned, so loaded values do not count as
			// user edits.
			this.Update();
		}

		/// <seealso cref="ViewModel{T}.Save(T, UpdateRequest)" />
		public override void Save(ICSObject resource,
		                          UpdateRequest request)
		{
			// Forward to core...
			base.Save(resource, request);

			// Save data...
			var eventResource = (CentralServer.Event)resource;
			// Writes all three properties into the event resource after base.Save has run.
			ParameterHelper.Encode(new SmsMessageReceivedEvent
			                     	{
			                     		Text = this.Text, 
										PhoneNumber = this.PhoneNumber,
			                     		IsRegularExpression = this.IsRegExp
			                     	}, eventResource);
		}

		/// <seealso cref="EventDetailViewModel.GenerateTitle()" />
		protected override string GenerateTitle()
		{
			// Initialize...
			string sourceTitle = GetSource()?.Title;
			// sourceTitle is null when GetSource returns null, and String.Format renders it as an
			// empty string.
			string sourceTypeTitle = Csc.Data.Localization.Utils.GetDisplayName(this.MyEventType);

			// Return title...
			return (String.Format(Properties.Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, sourceTitle, sourceTypeTitle));
		}

		#endregion
	}
}
