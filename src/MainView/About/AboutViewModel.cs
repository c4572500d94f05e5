using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.About
{
	public class AboutViewModel : DialogViewModel
	{
		public AboutViewModel()
		{
			Caption = Resources.AboutViewModel_About.ToUi();
			ManageLicenseCommand = new HardCommand(ExecuteManageLicenseCommand, CanExecuteManageLicenseCommand);

            // Version data comes from the file at the executing assembly's location, not from
            // assembly attributes.
            var versionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

			Program = Resources.AboutViewModel_ProductName.ToUi();
            // Joining a one-element array returns just that formatted line, with no newline added.
            Version = string.Join(Environment.NewLine, new[]
            {
                string.Format(Resources.AboutViewModel_Product_Version, versionInfo.ProductVersion)
            });

			// With no license, the edition argument is null and the channel count is null through
			// the ?. operator; String.Format renders both as empty text.
			License = String.Join(
				Environment.NewLine,
					new[]
					{
						String.Format(Resources.AboutViewModel_License, Globals.License != null ? DxHtmlTools.Bold(LicenseHelpers.GetLicenseEditionName(Globals.License).ToUi()) : null)
						,String.Format(Resources.AboutViewModel_AvailableVideoChannels, "...", Globals.License?.ChannelCount)
						,String.Format(Resources.AboutViewModel_Web, DxHtmlTools.Link("[ProductWebsiteLocation]".ToUi(), null))
						,String.Format(Resources.AboutViewModel_Email, DxHtmlTools.Link("mailto:[ProductSupportEmail]".ToUi(), "[ProductSupportEmail]".ToUi()))
					});
			
			Copyright = "[ProductCopyright]".ToUi();
			Legal = Resources.AboutViewModel_Legal;
		}

		/// <summary>
		/// Any failure in fetching the free count, and a missing session, which gives a null task,
		/// both leave freeChannelCount null, so the line shows an empty count instead of throwing.
		/// </summary>
		public async Task LoadAsync()
		{
			int? freeChannelCount;
			try
			{
				var freeChannelCountTask = Globals.CurrentSession?.GetFreeChannelCount(CancellationToken.None);
				freeChannelCount = freeChannelCountTask != null ? await freeChannelCountTask : (int?)null;
			}
			catch
			{
				freeChannelCount = null;
			}

			// Rebuilds the same four lines as the constructor, with the fetched free count
			// replacing the three dots.
			License = String.Join(
				Environment.NewLine,
					new[]
					{
						String.Format(Resources.AboutViewModel_License, DxHtmlTools.Bold(LicenseHelpers.GetLicenseEditionName(Globals.License).ToUi()))
						,String.Format(Resources.AboutViewModel_AvailableVideoChannels, freeChannelCount, Globals.License?.ChannelCount)
						,String.Format(Resources.AboutViewModel_Web, DxHtmlTools.Link("[ProductWebsiteLocation]".ToUi(), null))
						,String.Format(Resources.AboutViewModel_Email, DxHtmlTools.Link("mailto:[ProductSupportEmail]".ToUi(), "[ProductSupportEmail]".ToUi()))
					});

			Update();
		}

		public override Bitmap IconBitmap
		{
			get { return Images.icon_16_alert; }
		}



		[NotifyPropertyChanged(false)]
		public string Program { get; private set; }

		[NotifyPropertyChanged(false)]
		public string Version { get; private set; }

		[NotifyPropertyChanged(true)]
		public string License { get; private set; }

		[NotifyPropertyChanged(false)]
		public string Copyright { get; private set; }

		[NotifyPropertyChanged(false)]
		public string Legal { get; private set; }


		public ICommand ManageLicenseCommand { get; }

		/// <summary>
		/// Enabled only for the two standard server product types while connected to a local
		/// server; any exception, including a null session, yields false.
		/// </summary>
		private bool CanExecuteManageLicenseCommand()
		{
			try
			{
				return (InformationHelper.GetServerProductType() == ProductTypes.StandardServer ||
						InformationHelper.GetServerProductType() == ProductTypes.StandardSharedLimitDevicesServer)
					&& Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());
			}
			catch (Exception)
			{
				// swallow
			}
			return false;
		}
		private void ExecuteManageLicenseCommand()
		{
			try
			{
				// The wizard path is the assembly's directory plus the executable name. If
				// GetDirectoryName returns null, the bare name is used relative to the working
				// directory. Start failures are swallowed.
				Process.Start(new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, "VMSWizards.exe"), "/managelicense"));
			}
			catch (Exception)
			{
				// swallow
			}
		}
	}
}
