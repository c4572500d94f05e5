/*
 * Drives the two-factor code request dialog. Assigning Connection loads the available notification
 * methods, the user picks one, and the request command asks the session's client to send the code,
 * closing with true only when error code 0 comes back. One CancellationTokenSource is shared by
 * the method load and the request, and the cancel command cancels it before closing with false.
 * IsBusy blocks overlapping requests and disables the request command.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Clt.TwoFactorAuthentication;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.Common.Login
{
	/// <summary>
	/// ViewModel for <see cref="TwoFactorAuthRequestView" />.
	/// </summary>
	public sealed class TwoFactorAuthRequestViewModel : DialogViewModel
	{
		public BindingList<NotificationMethod> NotificationMethods { get; } = new BindingList<NotificationMethod>();
		private CscConnection _connection;
		private NotificationMethod _notificationMethod;
		/// <summary>
		/// Created once and never replaced, so after Cancel has run, this token stays cancelled for
		/// the rest of the instance's life.
		/// </summary>
		private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

		public TwoFactorAuthRequestViewModel()
		{
			this.Caption = Properties.Resources.TwoFactorAuthRequestViewModel_Caption;
			this.IconBitmap = ImageHelper.GetImage16(ImageType.SecurityKey2);

			this.RequestAuthenticationCodeCommand = new HardCommand(this.ExecuteRequestAuthenticationCodeCommand, this.CanExecuteRequestAuthenticationCodeCommand);
			this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);
		}

		public CscConnection Connection
		{
			get
			{
				return this._connection;
			}
			set
			{
				this._connection = value;
				// The load is started without being awaited, so the setter returns before
				// NotificationMethods has been refreshed.
				this.UpdateConnection(this._cancellationTokenSource.Token);
			}
		}

		[NotifyPropertyChanged(false)]
		public NotificationMethod NotificationMethod
		{
			get => this._notificationMethod;
			set
			{
				// Update runs only when SetField reports that the selection actually changed.
				if (PropertyChangedNotifier.SetField(ref this._notificationMethod, value))
					this.Update();
			}
		}

		[NotifyPropertyChanged(false)]
		public bool IsBusy { get; private set; }

		public ICommand RequestAuthenticationCodeCommand { get; }
		public ICommand CancelCommand { get; }

		public SendCodeResponse SendCodeResponse { get; private set; }

		public bool IsTemporary { get; set; }

		private bool CanExecuteCancelCommand()
		{
			return true;
		}
		
		private bool CanExecuteRequestAuthenticationCodeCommand()
		{
			// A request needs a chosen method and no request already in progress.
			return !this.IsBusy && this.NotificationMethod != null;
		}

		private void ExecuteCancelCommand()
		{
			this._cancellationTokenSource.Cancel();
			this.Close(false);
		}

		private async void ExecuteRequestAuthenticationCodeCommand()
		{
			if (this.IsBusy)
				return;

			try
			{
				var connection = this._connection;
				if (connection == null)
					return;

				// Cleared first so a response from an earlier attempt is not read as this one's;
				// it stays set even when the returned error code is non-zero.
				this.SendCodeResponse = null;

				this.IsBusy = true;
				this.Update();

				var cancellationToken = this._cancellationTokenSource.Token;
				var session = await connection.WaitSessionAsync(cancellationToken);
				// A session that is not connected reports its own result code when that code is
				// non-zero; otherwise a generic connection-failed message is used.
				if (session.ConnectionState != ConnectionState.Connected)
				{
					if (session.Result != 0)
						throw new CscException(CSException.GetErrorMessage(session.Result), session.Result);

					throw new CscException(Csc.Data.Properties.Resources.CscConnection_Connection_failed);
				}

				if (session.Client == null)
					throw new CscException(Csc.Data.Properties.Resources.CscConnection_Connection_failed);

				// The client call runs through Task.Run, and the shared token is passed to both
				// Task.Run and WaitAsync.
				var sendCodeResponse = await Task.Run(() => session.Client.RequestToSendTwoFactorAuthenticationCode(this.NotificationMethod, this.IsTemporary), cancellationToken).WaitAsync(cancellationToken);
				this.SendCodeResponse = sendCodeResponse;

				if (sendCodeResponse.ErrorCode == 0)
				{ //successfully sent the SMS or e-mail
					this.Close(true);
					return;
				}

				// A non-zero code becomes a CscException, which the handler below shows as a
				// warning while the dialog stays open.
				throw new CscException(CSException.GetErrorMessage(sendCodeResponse.ErrorCode), sendCodeResponse.ErrorCode);
			}
			catch (OperationCanceledException)
			{//operation was cancelled, nothing to do
				// Cancellation ends without a message, and the finally block still clears IsBusy.
				return;
			}
			catch (CSException ex)
			{
				DialogUtils.ShowWarning(CSException.GetErrorMessage(ex.ErrorCode));
			}
			catch (CscException ex)
			{
				DialogUtils.ShowWarning(ex.Message);
			}
			catch (Exception ex)
			{
				DialogUtils.ShowError(ex.Message);
			}
			finally
			{
				this.IsBusy = false;
				this.Update();
			}
		}

		private async Task UpdateConnection(CancellationToken cancellationToken = default(CancellationToken))
		{
			var notificationMethods = await Task.Run(() => this._connection?.GetCurrentSession().Client?.GetTwoFactorAuthenticationNotificationMethods(), cancellationToken).WaitAsync(cancellationToken);
			// With no connection or no client, the loaded value is null and is passed to Reset as
			// it is. Afterwards, if the old selection is not in the refreshed list, the first
			// method is selected, or null when the list is empty.
			Csc.Infrastructure.Bindings.Helpers.Reset(this.NotificationMethods, notificationMethods);

			//Notification method is not the same via new connection provider
			if (!this.NotificationMethods.Contains(this.NotificationMethod))
				this.NotificationMethod = this.NotificationMethods.FirstOrDefault();
			this.Update();
		}
	}
}
