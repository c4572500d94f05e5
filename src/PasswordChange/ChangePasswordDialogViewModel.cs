/*
 * Backs a change-password dialog: it checks the two entries of the new password against each other
 * and against the user's password policy, then sends the change through the current session's
 * client. The policy is loaded in the background at construction and loaded again on each OK, and
 * validation uses whatever that load stored. OK closes with true only after the server call
 * returns without an exception, while Cancel closes with false.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.PasswordChange
{
	public class ChangePasswordDialogViewModel : DialogViewModel
	{
		#region Constructors

		public ChangePasswordDialogViewModel(CscConnection connection)
		{
			Caption = Resources.ChangePasswordDialogViewModel_Caption;
			_connection = connection;

			// Null and empty count as equal here, so two untouched new-password boxes pass this
			// rule, and the rule below still judges the empty string against the policy.
			AddValidationRule(() => NewPassword2, () => this, x => string.Equals((x.NewPassword1 ?? string.Empty), (x.NewPassword2 ?? string.Empty)),
				x => Resources.ChangePasswordDialogViewModel_Passwords_do_not_match, ValidationSeverity.Critical);

			// Shared by the next rule's two lambdas: ValidateRules writes the policy's message
			// into it, and the message lambda returns that text.
			var message = default(string);

			AddValidationRule(() => NewPassword1, () => this, x => ValidateRules(_policy, _newPassword1 ?? string.Empty, out message),
				x => message, ValidationSeverity.Critical);

			OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

			// Started without awaiting, so the policy can still be null while the user types;
			// ExecuteOkCommand loads it again before validating.
			LoadUserPasswordPoliciesAsync();
		}

		#endregion

		#region Properties

		public ICommand OkCommand { get; }
		public ICommand CancelCommand { get; }

		public override Bitmap IconBitmap => Images.icon_16_key;

		public string OldPassword
		{
			get { return _oldPassword; }
			set { SetProperty2(ref _oldPassword, value, "OldPassword"); }
		}

		public string NewPassword1
		{
			get { return _newPassword1; }
			set { SetProperty2(ref _newPassword1, value, "NewPassword1"); }
		}

		public string NewPassword2
		{
			get { return _newPassword2; }
			set { SetProperty2(ref _newPassword2, value, "NewPassword2"); }
		}

		#endregion

		#region Private Methods

		protected virtual bool CanExecuteCancelCommand()
		{
			return true;
		}

		protected virtual void ExecuteCancelCommand()
		{
			Close(false);
		}

		private bool CanExecuteOkCommand()
		{
			return true;
		}

		private async void ExecuteOkCommand()
		{
			// The handler is async void, so a second OK while the awaits below are pending sees
			// the flag and returns, and the finally block clears it on every exit path.
			if (_executingOk)
				return;

			_executingOk = true;

			try {
				try {
					await LoadUserPasswordPoliciesAsync();
				}
				catch (Exception) {
					// A failed load leaves no policy, so the validation below rejects the password.
					_policy = null;
				}

				if (!Validate()) {
					RaiseValidationError();
					return;
				}

				try {
					// Runs on a thread-pool task; an exception becomes a warning whose text comes
					// from its HResult, and the dialog stays open.
					await Task.Run(() => _connection.GetCurrentSession().Client?.ChangeUserPassword(_oldPassword, _newPassword1));
				}
				catch (Exception ex) {
					DialogUtils.ShowWarning(
						Resources.ChangePasswordDialogViewModel_PasswordChangeFailed_Header,
						CentralServer.CSException.GetErrorMessage(ex.HResult),
						Resources.ChangePasswordDialogViewModel_PasswordChangeFailed_Caption);

					return;
				}

				Close(true);
			}
			finally {
				_executingOk = false;
			}
		}

		#endregion

		#region Protected Methods

		private async Task LoadUserPasswordPoliciesAsync()
		{
			_policy = await Task.Run(() => _connection.GetCurrentSession().Client.GetUserPasswordPolicies());
		}

		private bool ValidateRules(Clt.UserPasswordPolicies policy, string pass, out string message)
		{
			if (policy == null) {
				message = "Failed to load user policy.";
				return false;
			}

			return policy.ValidatePassword(pass, out message);
		}

		#endregion

		#region Fields

		private readonly CscConnection _connection;
		private bool _executingOk;

		private string _newPassword1;
		private string _newPassword2;
		private string _oldPassword;
		private Clt.UserPasswordPolicies _policy;

		#endregion

	}
}
