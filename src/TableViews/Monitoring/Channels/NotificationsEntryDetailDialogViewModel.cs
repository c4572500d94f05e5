/*
 * Wraps a NotificationsEntryDetailViewModel as a dialog. It takes its caption from the inner
 * model, shows the 16-pixel archive-statistics icon and exposes an OK command that closes the
 * dialog. InnerModel is kept so that a view can bind its grid to it.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using System.Drawing;

	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;
	using Csc.Data;

	public class NotificationsEntryDetailDialogViewModel : DialogViewModel
	{
		public NotificationsEntryDetailDialogViewModel(NotificationsEntryDetailViewModel model)
			: base()
		{
			// A null model throws here, because its Caption is read first.
			this.Caption = model.Caption;
			this.InnerModel = model;
			this.OkCommand = new HardCommand(this.ExecuteOkCommand);
		}

		public override Bitmap IconBitmap
		{
			get { return (Bitmap)ImageHelper.GetImage16(ImageType.ArchiveStatisticsView); }
		}

		public NotificationsEntryDetailViewModel InnerModel { get; private set; }

		public ICommand OkCommand { get; private set; }

		protected virtual void ExecuteOkCommand()
		{
			// Subclasses can override ExecuteOkCommand to change what OK does before or instead of
			// closing.
			this.Close(true);
		}
	}
}
