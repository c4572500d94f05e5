/*
 * Backs the GSM modem test dialog. It holds the phone number and SMS text the user enters and
 * validates them. It also turns a JSON status report assigned to StatusJson into escaped HTML text
 * in HtmlStatus. OK closes the dialog with true only after validation passes, and Cancel closes it
 * with false.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using CentralServer;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Windows;

namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
    public class TestGsmModemViewModel : DialogViewModel
    {
        #region Private, protected, internal fields

        string _phoneNumber;
        string _smsText;
        string _statusJson;

        #endregion

		#region Properties

		public ICommand CancelCommand { get; }

		[NotifyPropertyChanged(false)]
		public string PhoneNumber
		{
			get
			{
				return _phoneNumber;
			}
			set
			{
				SetField2(ref _phoneNumber, value);
			}
		}

		[NotifyPropertyChanged(false)]
		public string SmsText
		{
			get
			{
				return _smsText;
			}
			set
			{
				SetField2(ref _smsText, value);
			}
		}

		[NotifyPropertyChanged(false)]
		public string StatusJson
		{
			get
			{
				return _statusJson;
			}
			set
			{
				// Parsing and Update run only when SetField reports a change, so assigning the
				// same JSON again leaves HtmlStatus as it is.
				if (PropertyChangedNotifier.SetField(ref _statusJson, value))
				{
					try
					{
						// A null value is passed as an empty string, and parsedStatus may still be
						// null, so every read below goes through null-conditional access with
						// fallbacks.
						var parsedStatus               = JsonConvert.DeserializeObject<GsmModemStatus>(value ?? "");
						var statusHtml                 = "\r\n";
						var htmlParts                  = new string[6];
						// An Error of 0 maps to Ready and 1 to Not ready; any other value goes
						// through the result formatter, and a null parsedStatus leaves statusText
						// null, which is shown as empty.
						var statusText                 = parsedStatus?.Error == 0 ? "Ready"
						                               : parsedStatus?.Error == 1 ? "Not ready"
						                               : parsedStatus?.Error.FormatWith(Globals.Formatters.ResultFormatter);
						htmlParts[0] = DxHtmlTools.EscapeHtmlTags("Status: ") + DxHtmlTools.EscapeHtmlTags(statusText ?? "");
						// Anything but an explicit true, including a missing field, reads as
						// Failed; the modem line follows the same rule.
						htmlParts[1] = DxHtmlTools.EscapeHtmlTags("COM port: ") + DxHtmlTools.EscapeHtmlTags((parsedStatus?.ComPortOpened == true ? "Succeed" : "Failed") ?? "");
						htmlParts[2] = DxHtmlTools.EscapeHtmlTags("Modem: ") + DxHtmlTools.EscapeHtmlTags((parsedStatus?.ModemConfigured == true ? "Succeed" : "Failed") ?? "");
						htmlParts[3] = DxHtmlTools.EscapeHtmlTags("SIM card: ") + DxHtmlTools.EscapeHtmlTags(parsedStatus?.Simcard ?? "");
						htmlParts[4] = DxHtmlTools.EscapeHtmlTags("Network: ") + DxHtmlTools.EscapeHtmlTags(parsedStatus?.Network ?? "");
						// Each message becomes an indented, tab-separated line of time, phone and
						// text; a message without DateTime gets an empty time field, and a missing
						// list yields an empty block.
						htmlParts[5] = DxHtmlTools.EscapeHtmlTags("Last messages: ") + "\r\n" + DxHtmlTools.EscapeHtmlTags(string.Join("\r\n", parsedStatus?.LastMessages?.Select(parsedMessage => $"  {(parsedMessage.DateTime.HasValue ? parsedMessage.DateTime.Value.DoubleToDate().FromServerToUiTime().FormatWith(Globals.Formatters.GeneralDateTimeFormatter) : null)}\t{parsedMessage.Phone}\t{parsedMessage.Text}") ?? Enumerable.Empty<string>()) ?? "");

						// The six parts are joined with line breaks, so each label and its value
						// sits on its own line.
						HtmlStatus = string.Join(statusHtml, htmlParts);
					}
					catch (Exception e)
					{
						// Invalid JSON, or any exception while building the parts, shows the error
						// message followed by the raw value instead.
						HtmlStatus = DxHtmlTools.EscapeHtmlTags("Failed to parse status: " + e.Message) + DxHtmlTools.EscapeHtmlTags("\r\n " + value);
					}

					Update();
				}
			}
		}

		[NotifyPropertyChanged(false)]
		public string HtmlStatus { get; private set; }

		public override Bitmap IconBitmap => Images.icon_32_gsm_modem;

		public ICommand OkCommand { get; }
        #endregion

        public TestGsmModemViewModel()
        {
            #region Commands
            OkCommand     = new HardCommand(ExecuteOkCommand    );
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            #endregion


            #region Validation rules

            // PhoneNumber must pass two rules, non-blank and IsValidPhoneNumber; SmsText only has
            // to be non-blank.
            AddValidationRule(() => PhoneNumber, () => this,
                              x => !string.IsNullOrWhiteSpace(x.PhoneNumber),
                              x => string.Format(Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            AddValidationRule(() => PhoneNumber, () => this,
                              x => x.PhoneNumber.IsValidPhoneNumber(),
                              x => string.Format(Shell.Properties.Resources.GenericValidation_FieldIsNotValidPhoneNumber_ErrorFormat));

			AddValidationRule(() => SmsText, () => this,
							  x => !string.IsNullOrWhiteSpace(x.SmsText),
							  x => string.Format(Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

			#endregion

			Caption = "GSM modem test";
        }


        #region Protected virtual methods

        protected virtual void ExecuteCancelCommand() => Close(false);

        /// <summary>
        /// A failed validation raises the validation error and leaves the dialog open.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Close(true);
        }

        #endregion
        /// <summary>
        /// Json.NET matches these property names to JSON keys without regard to case; nullable
        /// types let absent fields stay null.
        /// </summary>
        class GsmModemStatus
        {
			public int? Error { get; set; }

			public bool? ComPortOpened { get; set; }

			public bool? ModemConfigured { get; set; }

			public string Simcard { get; set; }

			public string Network { get; set; }

			public MessageStatus[] LastMessages { get; set; }
		}

		class MessageStatus
		{
			public string Phone { get; set; }

			public string Text { get; set; }

			public double? DateTime { get; set; }
		}
	}
}
