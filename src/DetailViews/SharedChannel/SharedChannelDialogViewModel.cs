/*
 * Dialog-level model for editing a shared channel. It creates a SharedChannelViewModel as its
 * multi-page model, exposes that model as the object editor, and takes its Result from it. On each
 * Updating event the caption is rebuilt from the object type name and the channel title, using a
 * format chosen by whether anything has changed.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using CentralServer;
using Garvanex.Shell.Views;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel {
	public class SharedChannelDialogViewModel : MultiPageDialogViewModel, ICsObjectEditorProvider {
		public SharedChannelDialogViewModel() {
			Caption = Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.SharedChannel).Name;
			MultiPageViewModel = new SharedChannelViewModel();
			Updating += SharedChannelDialogViewModel_Updating;
			Result = (ViewDialogResult)SharedChannelViewModel.Result;
		}

		public SharedChannelViewModel SharedChannelViewModel {
			get {
				return (SharedChannelViewModel)MultiPageViewModel;
			}
		}

		public ICsObjectEditor CsObjectEditor {
			get {
				return SharedChannelViewModel;
			}
		}

		private void SharedChannelDialogViewModel_Updating(object sender, System.EventArgs e) {
			// When IsChanged is true, the Changed format is used; otherwise the NotChanged format
			// is used. Both are filled with the type name and the source channel's text.
			Caption = string.Format(IsChanged ? Properties.Resources.GarvanexObjectViewModel_Caption_Changed_Format : Properties.Resources.GarvanexObjectViewModel_Caption_NotChanged_Format,
				GetDisplayName(), SharedChannelViewModel.Title);
		}

		private string GetDisplayName() {
			return Data.ServerModelHelpers.GetCsObjectName(CSObjectTypes.SharedChannel);
		}

		public override Bitmap IconBitmap {
			get {
				return Images.icon_16_shared_channel;
			}
		}
	}
}
