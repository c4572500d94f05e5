/*
 * Shows the last and next automated backup times in read-only boxes and a status label for the
 * last result, all bound one way to the view model. The constructor builds the controls, sets the
 * view model type and gives the label a shared image collection so that image tags in its HTML
 * text can render. BindViewModel adds the bindings and UnbindViewModel clears every one.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Utililities;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    public partial class AutomatedBackupStatusPageView : CscXtraView
    {
        public AutomatedBackupStatusPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(AutomatedBackupStatusPageViewModel);
            this._lastResult.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
        }

        public AutomatedBackupStatusPageViewModel AutomatedBackupStatusPageViewModel => (AutomatedBackupStatusPageViewModel)ViewModel;

        protected override void BindViewModel()
        {
            this.ControlBindings.AddOneWayBinding(this._last.TextEdit, x => x.EditValue, AutomatedBackupStatusPageViewModel, x => x.LastTime);
            this.ControlBindings.AddOneWayBinding(this._next.TextEdit, x => x.EditValue, AutomatedBackupStatusPageViewModel, x => x.NextTime);
            // A null LastError means no backup has run, zero means success, and any other value is
            // reported as a failure through the result formatter.
            this.ControlBindings.AddOneWayBinding(this._lastResult, x => x.Text, AutomatedBackupStatusPageViewModel, x => x.LastError, x =>
            {
                if (x.HasValue)
                {
                    if (x != 0)
                        return FormatMessage(ImageType.Delete, string.Format(Properties.Resources.AutomatedBackupStatusPageView_BackupFailed, x.FormatWith(Globals.Formatters.ResultFormatter)));
                    return FormatMessage(ImageType.Check, Resources.AutomatedBackupStatusPageView_BackupOk);
                }

                return FormatMessage(ImageType.Delete, Properties.Resources.AutomatedBackupStatusPageView_NoBackups);
            });
        }

        private static string FormatMessage(ImageType imageType, string message)
        {
            // When the image is not in the store, only the escaped message is returned, with no
            // image tag.
            if(!UiGlobals.ImageStore16.Contains(imageType))
                return message.EscapeHtmlTags();
            return DxHtmlTools.AppendImageTag(string.Empty, imageType) + ' ' + DxHtmlTools.EscapeHtmlTags(message);
        }

        protected override void UnbindViewModel()
        {
            this.ControlBindings.Clear();
        }
    }
}
