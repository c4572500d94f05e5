/*
 * Dialog view model for choosing a folder and setting three linked access flags. The select
 * command opens the folder picker starting from the current FolderId and keeps the result only
 * when the picker returns true. The flags stay consistent through their setters. Turning
 * IsEditableToSubfolders on also turns on IsEditable and IsVisibleToSubfolders, and turning either
 * of those off clears IsEditableToSubfolders. OK checks that a folder was chosen and closes with
 * true; Cancel closes with false.
 */
using CentralServer;
using Garvanex.Shell.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Data;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Csc.Infrastructure;
using DevExpress.XtraEditors;
using Garvanex.Shell.Views;
using Garvanex.Controls.Controls;
using System.Windows.Forms;


namespace Garvanex.Shell.Views.Common.Folders
{
    public sealed class LinkFolderDialogViewModel : DialogViewModel
    {
        private bool _isEditable;
        private bool _isEditableToSubfolders;
        private bool _isVisibleToSubfolders;

        public LinkFolderDialogViewModel()
        {
            Caption = Properties.Resources.ConfigurationResourceTableViewModel_LinkFolder;
            IconBitmap = Images.icon_16_folder;
            SelectFolderCommand = new HardCommand(ExecuteSelectFolderCommand);
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            // FolderId is 0 until a folder is picked, so this rule fails until then.
            AddValidationRule(() => FolderId, () => this, z => { return z.FolderId != 0; }, z => { return string.Format(Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat); });
        }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand SelectFolderCommand { get; }

        private void ExecuteSelectFolderCommand()
        {
            var folderId = FolderId;
            // The picker works on a local copy, so FolderId is unchanged when the picker returns
            // false.
            if (!FolderHelper.SelectFolder(ref folderId, null))
                return;

            FolderId = folderId;
            Update();
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                // The early return when SetField2 reports false stops the cascade between the
                // three flags. For example, setting IsEditable false sets IsEditableToSubfolders
                // false, which sets nothing further.
                if (!SetField2(ref _isEditable, value))
                    return;

                if (!value)
                    IsEditableToSubfolders = false;
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsEditableToSubfolders
        {
            get { return _isEditableToSubfolders; }
            set
            {
                if (!SetField2(ref _isEditableToSubfolders, value))
                    return;

                // Example: with all flags false, setting this true sets IsEditable and
                // IsVisibleToSubfolders true. Neither of those cascades further, because they only
                // react to false.
                if (value == true)
                {
                    IsEditable = true;
                    IsVisibleToSubfolders = true;
                }
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsVisibleToSubfolders
        {
            get { return _isVisibleToSubfolders; }
            set
            {
                if (!SetField2(ref _isVisibleToSubfolders, value))
                    return;

                // Hiding the folder from subfolders also takes away edit access for subfolders.
                if (!value)
                    IsEditableToSubfolders = false;
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int FolderId { get; set; }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// OK is always enabled. Validation runs only when it is executed.
        /// </summary>
        private bool CanExecuteOkCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteOkCommand()
        {
            // When validation fails, the error is raised and the dialog stays open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Close(true);
        }
    }
}
