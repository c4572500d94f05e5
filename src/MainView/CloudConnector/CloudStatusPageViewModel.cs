/*
 * Shows two HTML status texts for the cloud connection: whether the cloud URL can be reached, and
 * the server's reported external port, connector status, router status and timestamp. Each test
 * run cancels the previous one, waits for the parent to finish loading, checks the URL once and
 * then polls the server status. A run starts from Load, from the test command, or when a CloudUrl
 * change is notified. Runs share the cancellation source field and the last seen server status,
 * and each step calls Update so the view picks up the new text.
 */
namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	using Csc.Data;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Csc.Infrastructure.Extensions;
	using Csc.Infrastructure.Tools;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Views.DetailViews;
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	[View(typeof(CloudStatusPageView))]
	public class
	CloudStatusPageViewModel : Csc.Infrastructure.Bindings.PageViewModel
	{
		/// <summary>
		/// Last server status seen. It is kept across runs, so a later run keeps polling until the
		/// reply differs from this one.
		/// </summary>
		private CentralServer.ServerCloudStatus _serverCloudStatus = null;
		/// <summary>
		/// Token source of the run now in progress, or null. A new run cancels it, so an older run
		/// stops at its next cancellable wait.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;

		public
		CloudStatusPageViewModel(
			CloudConnectorViewModel parent)
		{
			this.Parent = parent;
			this.TestCloudConnectionCommand = new HardCommand(
				async () => await this.TestCloudConnectionAsync());

			this.PropertyChanged += this.CloudStatusPageViewModel_PropertyChanged;
		}

		private async void
		CloudStatusPageViewModel_PropertyChanged(
			object sender,
			PropertyChangedEventArgs e)
		{
			// The URL is read from the parent, so a change notice for it starts a fresh test
			// against the new address.
			if (e.PropertyName == nameof(this.CloudUrl))
			{
				await this.TestCloudConnectionAsync();
			}
		}

		public ICommand TestCloudConnectionCommand
		{
			get;
		}

		[NotifyPropertyChanged(false)]
		public string CloudUrl => this.Parent.CloudUrl;

		[NotifyPropertyChanged(false)]
		public string HtmlCloudStatus
		{
			get;
			private set;
		}

		public CloudConnectorViewModel Parent
		{
			get;
		}

		[NotifyPropertyChanged(false)]
		public string HtmlServerCloudStatus
		{
			get;
			private set;
		}


		public override async void
		Load()
		{
			// The test includes the polling loop, so changes are reset only after polling has
			// ended or been cancelled.
			await this.TestCloudConnectionAsync();

			this.ResetChanges();
			this.Update();
		}

		private async Task
		RefreshCloudServerStatusAsync(
			CancellationToken cancellationToken)
		{
			// Polls about once a second while a session exists, and stops at the first reply the
			// comparer reports as different from the stored status.
			while (Globals.CurrentSession != null)
			{
				var serverCloudStatus = await Globals.CurrentSession.DataManager
					.DoAsync(
						x => x.GetServerCloudStatus(),
						cancellationToken);

				// Fields are joined by blank lines and every value is HTML-escaped. A null reply
				// yields empty values, and the timestamp, a double, is converted to a date and
				// shown in local time.
				this.HtmlServerCloudStatus = string.Join("\r\n\r\n",
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_External_port + ": ") + DxHtmlTools.EscapeHtmlTags($"{serverCloudStatus?.VmsPort}"),
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_Server_status + ": ") + DxHtmlTools.EscapeHtmlTags(serverCloudStatus?.CloudConnectorServerStatus ?? string.Empty),
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_Router_status + ": ") + DxHtmlTools.EscapeHtmlTags(serverCloudStatus?.RouterStatus ?? string.Empty),
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_Timestamp + ": ") + DxHtmlTools.EscapeHtmlTags($"{(serverCloudStatus == null ? null : ConversionHelpers.DoubleToDate(serverCloudStatus.Timestamp)?.ToLocalTime())}"));

				this.Update();

				if (!Csc.Infrastructure.Utililities.EqualityComparer.Default.Compare(this._serverCloudStatus, serverCloudStatus))
				{
					this._serverCloudStatus = serverCloudStatus;
					break;
				}

				// With a cancelled token this throws OperationCanceledException, which the calling
				// run catches.
				await Task.Delay(1000, cancellationToken);
			}
		}

		private async Task<bool>
		RefreshCloudStatusAsync(
			CancellationToken cancellationToken)
		{
			var error = 0;
			var errorText = (string)null;

			// A blank or whitespace URL is reported as not specified, and the method returns false
			// without calling the server.
			if (string.IsNullOrWhiteSpace(this.CloudUrl))
			{
				this.HtmlCloudStatus =
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_Cloud_status + ": ") + Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_URL_is_not_specified;
				this.Update();

				return false;
			}

			// error and errorText are filled through the out arguments inside the lambda and are
			// read only after the await.
			var result = await Globals.CurrentSession.DataManager
				.DoAsync(
					x => x.TestCloudServiceConnection(this.CloudUrl, out error, out errorText),
					cancellationToken);

			if (result)
			{
				this.HtmlCloudStatus =
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_Cloud_status + ": ") + Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_available;
			}
			else
			{
				// For example, error 5 with text "timeout" appends the escaped ".Error: 5.
				// timeout" after the unavailable text.
				this.HtmlCloudStatus =
					DxHtmlTools.Bold(Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_Cloud_status + ": ") +
					Garvanex.Shell.Properties.Resources.CloudStatusPageViewModel_unavailable +
					DxHtmlTools.EscapeHtmlTags(string.Format(
						".Error: {0}. {1}",
						error, errorText));
			}

			this.Update();

			return result;
		}

		private async Task
		TestCloudConnectionAsync()
		{
			// Stops any earlier run before this one takes over the shared field.
			this.cancellationTokenSource?.Cancel();

			using (var cancellationTokenSource = CancellationTokenSource
				.CreateLinkedTokenSource(this.Parent.CancellationToken))
			{
				// Storing the source lets the next run cancel this one.
				this.cancellationTokenSource = cancellationTokenSource;
				var cancellationToken = cancellationTokenSource.Token;

				try
				{
					cancellationToken.ThrowIfCancellationRequested();

					// Waits for the parent's load, and cancellation abandons the wait.
					await this.Parent.LoadTask().WaitAsync(cancellationToken);
					await this.RefreshCloudStatusAsync(cancellationToken);
					await this.RefreshCloudServerStatusAsync(cancellationToken);
				}
				catch (OperationCanceledException)
				{
					// Ignore
				}
				finally
				{
					// The field is cleared only if no newer run has replaced it; otherwise the
					// newer run could no longer be cancelled.
					if (this.cancellationTokenSource == cancellationTokenSource)
					{
						this.cancellationTokenSource = null;
					}

					this.Update();
				}
			}
		}
	}
}
