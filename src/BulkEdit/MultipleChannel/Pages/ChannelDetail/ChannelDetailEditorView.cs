/*
 * A bulk editor for the general settings of the selected channels. The constructor lays out one
 * column of editors and hooks ViewModelBinding and ViewModelUnbinding. On binding, each editor is
 * tied to a ChannelDetailEditorViewModel property. The read-only icon boxes show the referenced
 * object for a stored id, and their buttons run the selection commands. On unbinding, all bindings
 * are cleared. The Apply click removes focus from the active editor before the apply command runs.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.ChannelDetail
{
    /// <summary>
    /// Edits the general settings of the channels selected in the grid: title, folder, recording
    /// configurations and storages of each stream, video-loss time. Apply writes the edited
    /// values to the selected channels, Cancel reloads them.
    /// </summary>
    public class ChannelDetailEditorView : CscXtraView
    {
        /// <summary>
        /// Scrollable host for _table. The table is docked on top and sizes itself to its rows, so
        /// a long list scrolls instead of being cut off.
        /// </summary>
        private CscXtraScrollableControl _container;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        /// <summary>
        /// Created with AllowGrayed off, so it has only two states.
        /// </summary>
        private CscCheckBox _useDeviceTitle;
        private CscIconEditBox _folder;
        private CscIconEditBox _mainstreamRecordingConfig;
        private CscIconEditBox _mainstreamStorage;
        private CscIconEditBox _substreamRecordingConfig;
        private CscIconEditBox _substreamStorage;
        private CscCheckBox _substreamAudio;
        private CscCheckBox _substreamVca;
        private CscCheckBox _substreamMotion;
        private CscCheckBox _substreamText;
        private CscIconEditBox _edgeStreamRecordingConfig;
        private CscIconEditBox _edgeStreamStorage;
        private CscTextBox _videoLostTime;
        private CscFlowLayoutPanel _buttons;
        private CscLabel _countLabel;
        private CscSimpleButton _applyButton;
        private CscSimpleButton _cancelButton;

        public ChannelDetailEditorView()
        {
            InitializeComponent();

            ViewModelType = typeof(ChannelDetailEditorViewModel);
            ViewModelBinding += ChannelDetailEditorView_ViewModelBinding;
            // Clearing every binding on unbind keeps a previously bound view model from staying
            // attached when another one is bound.
            ViewModelUnbinding += ChannelDetailEditorView_ViewModelUnbinding;

            // Taking the focus off the current editor commits its pending value before the apply
            // command runs.
            _applyButton.Click += (s, e) => ActiveControl = null;
        }

        private void ChannelDetailEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ChannelDetailEditorViewModel)ViewModel;

            // Title
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
                x => x, x => x as string);
            ControlBindings.BindIsChanged(_title.TextEdit, viewModel, x => x.Title);
            // This sets the editor's ReadOnly from IsTitleEditable instead of binding a value, so
            // the title locks whenever IsTitleEditable is false.
            ControlBindings.AddActionBinding(_title.TextEdit, viewModel, x => x.IsTitleEditable,
                (c, m) => c.Properties.ReadOnly = !m.IsTitleEditable);
            // Bound through Checked, a plain bool, unlike the substream boxes, which go through
            // EditValue and allow null.
            ControlBindings.AddBinding(_useDeviceTitle.CheckEdit, x => x.Checked, viewModel, x => x.UseDeviceTitle);

            // Folder
            ControlBindings.BindResourceId(_folder.CscIconTextEditButton.IconTextEdit, viewModel, x => x.FolderId);
            ControlBindings.BindIsChanged(_folder.CscIconTextEditButton.IconTextEdit, viewModel, x => x.FolderId);
            // The folder box is read-only, so ChangeFolderCommand, run from its button, is the
            // only way to change FolderId.
            ControlBindings.AddCommandBinding(_folder.CscIconTextEditButton.SimpleButton, viewModel.ChangeFolderCommand);

            // Main stream
            BindRecordingConfig(_mainstreamRecordingConfig, viewModel, x => x.MainstreamRecordingGroupId, viewModel.SelectRecordingConfigCommand);
            BindStorage(_mainstreamStorage, viewModel, x => x.MainstreamStorageId, viewModel.SelectStorageCommand);

            // Substream
            BindRecordingConfig(_substreamRecordingConfig, viewModel, x => x.SubstreamRecordingGroupId, viewModel.SelectSubstreamRecordingConfigCommand);
            BindStorage(_substreamStorage, viewModel, x => x.SubstreamStorageId, viewModel.SelectSubstreamStorageCommand);
            // These four boxes allow the grayed state. Any edit value that is not a bool reaches
            // the view model as null.
            ControlBindings.AddBinding(_substreamAudio.CheckEdit, x => x.EditValue, viewModel, x => x.SubStreamStorageStreamTypesAudio,
                x => x, x => x as bool?);
            ControlBindings.AddBinding(_substreamVca.CheckEdit, x => x.EditValue, viewModel, x => x.SubStreamStorageStreamTypesVca,
                x => x, x => x as bool?);
            ControlBindings.AddBinding(_substreamMotion.CheckEdit, x => x.EditValue, viewModel, x => x.SubStreamStorageStreamTypesMotion,
                x => x, x => x as bool?);
            ControlBindings.AddBinding(_substreamText.CheckEdit, x => x.EditValue, viewModel, x => x.SubStreamStorageStreamTypesText,
                x => x, x => x as bool?);

            // Edge stream, shown only when a selected model records on the edge
            BindRecordingConfig(_edgeStreamRecordingConfig, viewModel, x => x.EdgestreamRecordingGroupId, viewModel.SelectEdgeStreamRecordingConfigCommand);
            BindStorage(_edgeStreamStorage, viewModel, x => x.EdgestreamStorageId, viewModel.SelectEdgeStreamStorageCommand);
            // The edge boxes stay bound while hidden and become visible only when IsEdgeApplicable
            // is true.
            ControlBindings.AddOneWayBinding(_edgeStreamRecordingConfig, x => x.Visible, viewModel, x => x.IsEdgeApplicable);
            ControlBindings.AddOneWayBinding(_edgeStreamStorage, x => x.Visible, viewModel, x => x.IsEdgeApplicable);

            // Video lost time
            ControlBindings.AddBinding(_videoLostTime.TextEdit, x => x.EditValue, viewModel, x => x.VideoLostTime,
                x => x, x => int.TryParse(Convert.ToString(x), out var seconds) ? seconds : (int?)null);
            ControlBindings.BindIsChanged(_videoLostTime.TextEdit, viewModel, x => x.VideoLostTime);

            // Buttons
            ControlBindings.AddCommandBinding(_applyButton, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand);
            // An ItemCount of 12 is shown as "12 items".
            ControlBindings.AddOneWayBinding(_countLabel, x => x.Text, viewModel, x => x.ItemCount, x => $"{x} items");
            // Enables or disables the whole view, Apply and Cancel included.
            ControlBindings.AddOneWayBinding(this, x => x.Enabled, viewModel, x => x.IsEnabled);

            // Registered with the other bindings, using the view model as the data source of the
            // error display on this view.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void ChannelDetailEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        /// <summary>
        /// Shared by the main, sub and edge streams. It shows the id as a RecordingConfig object,
        /// marks the box when the id is edited, and hands the box's button to the given selection
        /// command.
        /// </summary>
        private void BindRecordingConfig(CscIconEditBox box, ChannelDetailEditorViewModel viewModel,
            System.Linq.Expressions.Expression<Func<ChannelDetailEditorViewModel, int?>> property, ICommand command)
        {
            ControlBindings.BindCsObjectId(box.CscIconTextEditButton.IconTextEdit, viewModel, property, CSObjectTypes.RecordingConfig);
            ControlBindings.BindIsChanged(box.CscIconTextEditButton.IconTextEdit, viewModel, property);
            ControlBindings.AddCommandBinding(box.CscIconTextEditButton.SimpleButton, command);
        }

        /// <summary>
        /// Does the same as BindRecordingConfig for storages, resolving the id as a server storage.
        /// </summary>
        private void BindStorage(CscIconEditBox box, ChannelDetailEditorViewModel viewModel,
            System.Linq.Expressions.Expression<Func<ChannelDetailEditorViewModel, int?>> property, ICommand command)
        {
            ControlBindings.BindServerStorageId(box.CscIconTextEditButton.IconTextEdit, viewModel, property);
            ControlBindings.BindIsChanged(box.CscIconTextEditButton.IconTextEdit, viewModel, property);
            ControlBindings.AddCommandBinding(box.CscIconTextEditButton.SimpleButton, command);
        }

        /// <summary>
        /// The order of the rows array is the display order. RowCount is taken from its length, so
        /// adding a row means adding its control to the array.
        /// </summary>
        private void InitializeComponent()
        {
            _container = new CscXtraScrollableControl();
            _table = new CscTableLayoutPanel();
            _title = NewTextBox("_title", "Title");
            _useDeviceTitle = NewCheckBox("_useDeviceTitle", "Use device title", false);
            _folder = NewIconEditBox("_folder", "Folder");
            _mainstreamRecordingConfig = NewIconEditBox("_mainstreamRecordingConfig", "Mainstream recording configuration");
            _mainstreamStorage = NewIconEditBox("_mainstreamStorage", "Mainstream storage");
            _substreamRecordingConfig = NewIconEditBox("_substreamRecordingConfig", "Substream recording configuration");
            _substreamStorage = NewIconEditBox("_substreamStorage", "Substream storage");
            _substreamAudio = NewCheckBox("_substreamAudio", "Record audio in substream storage", true);
            _substreamVca = NewCheckBox("_substreamVca", "Record VCA in substream storage", true);
            _substreamMotion = NewCheckBox("_substreamMotion", "Record motion in substream storage", true);
            _substreamText = NewCheckBox("_substreamText", "Record text in substream storage", true);
            _edgeStreamRecordingConfig = NewIconEditBox("_edgeStreamRecordingConfig", "Edge recording configuration");
            _edgeStreamStorage = NewIconEditBox("_edgeStreamStorage", "Edge storage");
            _videoLostTime = NewTextBox("_videoLostTime", "Video lost time (s)");
            _buttons = new CscFlowLayoutPanel();
            _countLabel = new CscLabel();
            _applyButton = new CscSimpleButton();
            _cancelButton = new CscSimpleButton();
            _container.SuspendLayout();
            _table.SuspendLayout();
            _buttons.SuspendLayout();
            SuspendLayout();

            var rows = new Control[]
            {
                _title, _useDeviceTitle, _folder,
                _mainstreamRecordingConfig, _mainstreamStorage,
                _substreamRecordingConfig, _substreamStorage,
                _substreamAudio, _substreamVca, _substreamMotion, _substreamText,
                _edgeStreamRecordingConfig, _edgeStreamStorage,
                _videoLostTime, _buttons
            };
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.RowCount = rows.Length;
            for (var i = 0; i < rows.Length; i++)
            {
                _table.Controls.Add(rows[i], 0, i);
            }
            _table.Dock = DockStyle.Top;
            _table.AutoSize = true;
            _table.Name = "_table";

            _countLabel.Name = "_countLabel";
            _countLabel.AutoSize = true;
            _applyButton.Name = "_applyButton";
            _applyButton.Text = "Apply";
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Text = "Cancel";
            _buttons.AutoSize = true;
            _buttons.Controls.Add(_applyButton);
            _buttons.Controls.Add(_cancelButton);
            _buttons.Controls.Add(_countLabel);
            _buttons.Name = "_buttons";

            _container.Controls.Add(_table);
            _container.Dock = DockStyle.Fill;
            _container.Name = "_container";

            Controls.Add(_container);
            Name = "ChannelDetailEditorView";
            Size = new System.Drawing.Size(431, 600);
            _buttons.ResumeLayout(false);
            _buttons.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            _container.ResumeLayout(false);
            ResumeLayout(false);
        }

        private static CscTextBox NewTextBox(string name, string caption)
        {
            return new CscTextBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                EditMaximumSize = new System.Drawing.Size(380, 0),
                Caption = caption,
                Name = name
            };
        }

        /// <summary>
        /// allowGrayed is true only for the substream boxes, which can show a third state besides
        /// checked and unchecked.
        /// </summary>
        private static CscCheckBox NewCheckBox(string name, string caption, bool allowGrayed)
        {
            var box = new CscCheckBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Caption = caption,
                Name = name
            };
            box.CheckEditProperties.AllowGrayed = allowGrayed;
            return box;
        }

        /// <summary>
        /// Every icon box is read-only, with its button visible. It shows "Unknown" when its value
        /// is null and uses the changed back color.
        /// </summary>
        private static CscIconEditBox NewIconEditBox(string name, string caption)
        {
            var box = new CscIconEditBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                EditMaximumSize = new System.Drawing.Size(380, 0),
                Caption = caption,
                IsButtonVisible = true,
                Name = name
            };
            box.IconTextEditProperties.NullText = "Unknown";
            box.IconTextEditProperties.ReadOnly = true;
            box.IconTextEditProperties.UseChangedBackColor = true;
            return box;
        }
    }
}
