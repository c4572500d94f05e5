/*
 * Edits a send-mail-and-snapshot action. The constructor attaches field-insertion menus and popups
 * to four text editors, fills the subtitle position list, ties the subtitle group's visibility to
 * a checkbox and hooks up the font button. When the ViewModelBinding event fires, the view binds
 * each editor two-way to the view model, and binds the action type to the parent ActionViewModel.
 * The subtitle font goes through a local observable property: the dialog writes to it, one binding
 * copies it to SubtitlesFont, and another turns it into the button's caption. The ViewModel must
 * be a SendMailAndSnapshotDetailViewModel whose parent is an ActionViewModel, or the casts in
 * OnViewModelBinding throw.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Csc.Views;

using CentralServer;


namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class SendMailAndSnapshotActionDetailView : DetailView
    {
        /// <summary>
        /// Holds the font chosen in the dialog, because the button has no font value of its own; it
        /// is bound two-way to SubtitlesFont and one-way to the button text.
        /// </summary>
        private readonly ObservableProperty<Font> _fontProperty = new();

        public SendMailAndSnapshotActionDetailView()
        {
            InitializeComponent();
            // Placeholder shown in the action type editor while no action type is set.
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // Each of these four editors gets a field menu here and is registered with the popup
            // manager below, both using the same field map; add any new editor to both lists.
            FieldMenu.CreateAndAttach(_subject.Edit, FieldMenu.GetFieldMap());
            FieldMenu.CreateAndAttach(_body.Edit, FieldMenu.GetFieldMap());
            FieldMenu.CreateAndAttach(_subtitlesText.Edit, FieldMenu.GetFieldMap());
            FieldMenu.CreateAndAttach(_attachmentFilename.Edit, FieldMenu.GetFieldMap());

            var popupManager = FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap());
            popupManager.Register(_subject.TextEdit);
            popupManager.Register(_body.MemoEdit);
            popupManager.Register(_subtitlesText.TextEdit);
            popupManager.Register(_attachmentFilename.TextEdit);

            _subtitlesPosition.LookUpEdit.Properties.DefaultUi();
            _subtitlesPosition.LookUpEdit.Properties.FormatForLookupEntry();
            _subtitlesPosition.LookUpEdit.HandleEmptyText = true;
            _subtitlesPosition.LookUpEdit.HandleNotInList = true;
            // Offers every value of the enum as an entry, captioned by the enum display-name
            // formatter.
            _subtitlesPosition.LookUpEdit.Properties.DataSource = Enum.GetValues(typeof(MailAttacmentOverlayPositionType))
                .Cast<MailAttacmentOverlayPositionType>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ViewModelBinding += OnViewModelBinding;

            _enableSubtitles.CheckEdit.CheckedChanged += CheckEdit_CheckedChanged;
            // CheckedChanged fires only on later changes, so the starting state is copied here.
            _subtitlesTable.Visible = _enableSubtitles.CheckEdit.Checked;

            _fontButton.Click += _fontButton_Click;
        }

        private void _fontButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font and hides the effects, colour and Apply
            // options.
            var fontDialog = new FontDialog()
            {
                ShowEffects = false,
                ShowApply = false,
                ShowColor = false,
                FontMustExist = false,
                Font = _fontProperty.Value,
            };

            // Cancelling leaves the current font in place.
            if (fontDialog.ShowDialog(this) != DialogResult.OK)
                return;

            // Setting Value passes the font on to SubtitlesFont and updates the button caption
            // through the bindings added in OnViewModelBinding.
            _fontProperty.Value = fontDialog.Font;
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            _subtitlesTable.Visible = _enableSubtitles.CheckEdit.Checked;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // Hard cast: any other view model type throws InvalidCastException here.
            var viewModel = (SendMailAndSnapshotDetailViewModel)ViewModel;

            // The action type belongs to the parent view model and is shown through the enum
            // display-name formatter.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                ((ActionViewModel)viewModel.ParentViewModel),
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, 
                x => x.Text, 
                viewModel, 
                x => x.Title);

            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

           // The snapshot lookup takes its entries from MailAttachmentModes; its EditValue is
           // bound to MailAttachmentMode below.
           _snapshot.LookUpEdit.Properties.BindLookupEditSource(viewModel.MailAttachmentModes);

            ControlBindings.AddBinding(_to.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.To);
            ControlBindings.AddBinding(_subject.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Subject);
            ControlBindings.AddBinding(_body.MemoEdit,
                x => x.EditValue,
                viewModel,
                x => x.Body);

            ControlBindings.AddBinding(_snapshot.LookUpEdit,
                x => x.EditValue,
                viewModel,
                x => x.MailAttachmentMode);

            ControlBindings.AddBinding(_attachmentFilename.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.AttachmentFilename);

            ControlBindings.AddBinding(_enableSubtitles.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IsSubtitlesEnabled);
            ControlBindings.AddBinding(_subtitlesText.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.SubtitlesText);
            ControlBindings.AddBinding(_subtitlesPosition.LookUpEdit,
                x => x.EditValue,
                viewModel,
                x => x.SubtitlesPosition);
            ControlBindings.AddBinding(_foreColor,
                x => x.EditValue,
                viewModel,
                x => x.SubtitlesForegroundColor);
            ControlBindings.AddBinding(_backColor,
                x => x.EditValue,
                viewModel,
                x => x.SubtitlesBackgroundColor);
            ControlBindings.AddBinding(_shadowColor,
                x => x.EditValue,
                viewModel,
                x => x.SubtitlesShadowColor);
            ControlBindings.AddNotifyPropertyChangedBinding(_fontProperty,
                x => x.Value,
                viewModel,
                x => x.SubtitlesFont);
            // A null font reads "Default"; a 12-point Arial font reads "Arial, 12".
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_fontButton,
                x => x.Text,
                _fontProperty,
                x => x.Value,
                f => f == null ? "Default" : $"{f.Name}, {f.SizeInPoints}");

            ControlBindings.AddBinding(_externalDataOverlay.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IsExternalDataOverlayEnabled);
            ControlBindings.AddBinding(_vcaObjectsOverlay.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IsVcaObjectsOverlayEnabled);

            // Shows the view model's property errors on the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });

            // Maps property names to their editors' on-screen captions; only these two fields get
            // an entry.
            viewModel.FieldNames["SubtitlesText"] = _subtitlesText.Caption;
            viewModel.FieldNames["To"] = _to.Caption;
        }
    }
}
