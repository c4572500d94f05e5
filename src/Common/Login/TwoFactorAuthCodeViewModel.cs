/*
 * Drives the two-factor code dialog: it holds the server's SendCodeResponse, counts down its
 * CodeExpirationTime, and submits the typed code over the CscConnection. Each assignment to
 * SendCodeResponse starts a loop that subtracts elapsed time about every 50 ms and calls Update so
 * bound views refresh; a newer loop cancels the older one. Submitting waits for a connected
 * session, then calls ConfirmTwoFactorAuthenticationCode on a worker thread and closes with true.
 * Cancel stops both the submit and the countdown through the shared token, while any close request
 * stops only the countdown.
 */
using Clt.TwoFactorAuthentication;
using CentralServer;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using CSException = CentralServer.CSException;

namespace Garvanex.Shell.Views.Common.Login
{
	public sealed class TwoFactorAuthCodeViewModel : DialogViewModel
	{
		/// <summary>
		/// Cancelled only by the cancel command; every countdown token is linked to it.
		/// </summary>
		private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
		private string _code;
		private CscConnection _connection;
		private SendCodeResponse _sendCodeResponse;
		/// <summary>
		/// Belongs to the countdown loop that is currently running, and is null when no loop runs.
		/// </summary>
		private CancellationTokenSource _updateCancellationTokenSource;
		

		public TwoFactorAuthCodeViewModel()
		{
			Caption = Properties.Resources.TwoFactorAuthCodeViewModel_Caption;
			IconBitmap = ImageHelper.GetImage16(ImageType.Lock);

			SubmitAuthenticationCodeCommand = new HardCommand(ExecuteSubmitAuthenticationCodeCommand, CanExecuteSubmitAuthenticationCodeCommand);
			TryAgainCommand = new HardCommand(ExecuteTryAgainCommand, CanTryAgainCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
		}

		private bool CanTryAgainCommand()
		{
			return IsBusy == false;
		}

		private void ExecuteTryAgainCommand()
		{
			// Marks this false close as a retry; the cancel command also closes with false but
			// does not set the flag.
			TryAgain = true;
			Close(false);
		}

		public bool TryAgain { get; set; }

		[NotifyPropertyChanged(false)]
		public TimeSpan? Expiration
		{
			get { return SendCodeResponse?.CodeExpirationTime; }
		}

		public CscConnection Connection
		{
			get { return _connection; }
			set { _connection = value; }
		}

		public SendCodeResponse SendCodeResponse
		{
			get { return _sendCodeResponse; }
			set
			{
				_sendCodeResponse = value;

				// Every assignment, null included, restarts the countdown loop.
				UpdateExpiration();
			}
		}

		[NotifyPropertyChanged(false)]
		public string Code
		{
			get { return _code; }
			set
			{
				// Calls Update only when the value actually changes, which refreshes whether
				// submit can run.
				if (PropertyChangedNotifier.SetField(ref _code, value))
				{
					Update();
				}
			}
		}

		[NotifyPropertyChanged(false)]
		public string SessionId
		{
			get { return SendCodeResponse?.CodeId ?? ""; }
		}

		[NotifyPropertyChanged(false)]
		public bool IsBusy { get; private set; }

		public ICommand SubmitAuthenticationCodeCommand { get; }
		public ICommand TryAgainCommand { get; }
		public ICommand CancelCommand { get; }
		public int Error { get; private set; }

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private bool CanExecuteSubmitAuthenticationCodeCommand()
		{
			return IsBusy == false && string.IsNullOrEmpty(Code) == false;
		}

		/// <summary>
		/// Every close, also from the title bar, stops the countdown loop.
		/// </summary>
		protected override void OnRequestClose(ClosingEventArgs e)
		{
			_updateCancellationTokenSource?.Cancel();
		}

		private void ExecuteCancelCommand()
		{
			_cancellationTokenSource.Cancel();
			Close(false);
		}

		private async void ExecuteSubmitAuthenticationCodeCommand()
		{
			// Ignores a second click that arrives while a submit is still running.
			if (IsBusy)
				return;

			try
			{
				CscConnection connection = _connection;
				if (connection == null)
				{
					return;
				}

				IsBusy = true;
				Error = 0;
				// Refreshes bindings before the first await, so the code box and commands are
				// disabled right away.
				Update();

				var cancellationToken = _cancellationTokenSource.Token;
				var session = await connection.WaitSessionAsync( cancellationToken);

				if (session.ConnectionState != ConnectionState.Connected)
				{
					if (session.Result != 0)
						throw new CscException(CentralServer.CSException.GetErrorMessage(session.Result), session.Result);
					else
						throw new CscException(Csc.Data.Properties.Resources.CscConnection_Connection_failed);
				}

				if (session.Client == null)
				{
					throw new CscException(Csc.Data.Properties.Resources.CscConnection_Connection_failed);
				}

				// SendCodeResponse must already be set here, or this line throws and the error is
				// shown.
				var authToken = SendCodeResponse.AuthToken;
				var code = Code;

				// The blocking confirm call runs on the thread pool, and WaitAsync lets Cancel end
				// the await.
				int result = await Task.Run(() =>
				{
					return connection.GetCurrentSession().Client.ConfirmTwoFactorAuthenticationCode(authToken, code);
				}, cancellationToken).WaitAsync(cancellationToken);
				// This one result code becomes a warning and leaves the dialog open; every other
				// result is stored in Error and closes the dialog with true.
				if (result == -2127167318)
				{
					throw new CscException(CentralServer.CSException.GetErrorMessage(result), result);
				}

				Error = result;

				Close(true);
			}
			catch (OperationCanceledException)
			{ }
			catch (CSException ex)
			{
				DialogUtils.ShowWarning(CentralServer.CSException.GetErrorMessage(ex.ErrorCode));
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
				// Runs on every path, including after Close(true), so busy state never stays set.
				IsBusy = false;
				Update();
			}
		}

		private async void UpdateExpiration()
		{
			_updateCancellationTokenSource?.Cancel();
			// The linked source lets Cancel stop the loop too, and the using block disposes it
			// when the loop ends.
			using (CancellationTokenSource updateCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_cancellationTokenSource.Token))
			{
				_updateCancellationTokenSource = updateCancellationTokenSource;
				try
				{
					CancellationToken updateCancellationToken = updateCancellationTokenSource.Token;
					while (true)
					{
						// Subtracts the measured time rather than a fixed 50 ms, so a delay that
						// actually takes 62 ms removes 62 ms.
						var stopwatch = Stopwatch.StartNew();

						await Task.Delay(TimeSpan.FromMilliseconds(50), updateCancellationToken);

						if (SendCodeResponse != null)
						{
							SendCodeResponse.CodeExpirationTime -= stopwatch.Elapsed;

							// Clamps the value to zero because the view detects expiry by equality
							// with TimeSpan.Zero.
							if (SendCodeResponse.CodeExpirationTime.Ticks < 0)
							{
								SendCodeResponse.CodeExpirationTime = TimeSpan.Zero;
							}
						}

						Update();
					}
				}
				catch (OperationCanceledException)
				{ }
				finally
				{
					// Clears the field only if no newer loop has replaced it; otherwise an ending
					// old loop would null the new loop's source and a later close could not stop
					// it.
					if (_updateCancellationTokenSource == updateCancellationTokenSource)
					{
						_updateCancellationTokenSource = null;
					}
				}
			}
		}
	}
}
