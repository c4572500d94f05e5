/*
 * Wraps a RecordingProfilesEntryDetailViewModel as a dialog with a caption, an icon and an OK
 * command that closes it. RecordingProfilesEntryDetailView casts its bound view model to this type
 * and feeds InnerModel to its grid.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using System.Drawing;

	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;
	using Csc.Data;

	public class RecordingProfilesEntryDetailDialogViewModel : DialogViewModel
	{
		public RecordingProfilesEntryDetailDialogViewModel(RecordingProfilesEntryDetailViewModel model)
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

		public RecordingProfilesEntryDetailViewModel InnerModel { get; private set; }

		public ICommand OkCommand { get; private set; }

		protected virtual void ExecuteOkCommand()
		{
			this.Close(true);
		}
	}
}
