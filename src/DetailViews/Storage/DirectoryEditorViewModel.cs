/*
 * Edits one storage directory row of a server's directory list. Assigning TableItem runs Read,
 * which clones the row's directory data into _data, copies its fields into bindable properties and
 * resets change tracking so the loaded state becomes the baseline. The commands work on that
 * clone: encryption commands change _data directly, while Apply validates the fields, checks quota
 * against the recording disk and may query the server and ask for an archive password before it
 * writes everything back. After writing back, Apply raises Saved and re-reads the row. _data,
 * _tableItem and _currentRecordingDiskInfo are shared by all commands and are replaced together on
 * each Read.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Server;
using Csc.Views;
using Csc.Views.Passwords;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.IO;

namespace Garvanex.Shell.Views.DetailViews.Storage {
    public class DirectoryEditorViewModel : ChangeableViewModel {
        RecordingDiskInformation _currentRecordingDiskInfo;
        StorageDirectoryData _data;
        string _path;
        double? _quotaGB;
        DirectoriesTableItem _tableItem;
        string _username;
        StorageDirectoryWritingMode _writingMode;
        public DirectoryEditorViewModel(DirectoriesPageViewModel parent) {
            WritingModes = new BindingList<StorageDirectoryWritingMode>();
            // Both flags are set, so rules can run as fields change and again when Apply calls
            // Validate.
            Validation = ValidationType.Manually |
                         ValidationType.Automatic;
            // The password sub-model is validated manually only, so an untouched password block
            // does not raise errors while typing.
            Password = new PasswordBlockProperty {Validation = ValidationType.Manually};
            RegisterSubModel(() => Password);
            ChangeServerStorageCommand = new HardCommand(ExecuteChangeServerStorageCommand, CanExecuteChangeServerStorageCommand);
            ChangeEncryptionCommand = new HardCommand<EncryptionCipher>(ExecuteChangeEncryptionCommand, CanExecuteChangeEncryptionCommand);
            ChangeEncryptionPasswordCommand = new HardCommand(ExecuteChangeEncryptionPasswordCommand, CanExecuteChangeEncryptionPasswordCommand);
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            SelectDirectoryCommand = new HardCommand(ExecuteSelectDirectoryCommand, CanExecuteSelectDirectoryCommand);
            Parent = parent;

            // Rules for one property accumulate, so Path is first checked for non-blank text and
            // then checked for shape by the next rule.
            AddValidationRule(() => Path, () => this, x => !string.IsNullOrWhiteSpace(Path), x => Resources.DirectoryEditorViewModel_PathField_EmptyError);
            AddValidationRule(() => Path, () => this, x => {
                // Existing items keep the path they were saved with, so only new items get the
                // shape check.
                if (!IsNew) return true; // Check only new items
                if (!ValidationHelpers.IsValidPath(x.Path)) return false;
                if (!System.IO.Path.IsPathRooted(x.Path)) return false;
                // Example: a Shared path such as \\srv\share\rec has a root starting with two
                // backslashes and passes; a Local path such as D:\rec has root D:\ and passes. A
                // Local path must not have a root starting with a backslash, and a Shared path
                // must.
                var pathRoot = System.IO.Path.GetPathRoot(x.Path); // This function considers '\\' (invalid UNC path) to be a valid root. So we have a special validation below.
                if (pathRoot == null) return false;
                // ReSharper disable once PossibleNullReferenceException
                if (StorageDriveType == StorageDriveType.Shared && pathRoot.StartsWith(@"\\")) return true;
                if (StorageDriveType == StorageDriveType.Local && !pathRoot.StartsWith(@"\")) return true;
                return false;
            }, x => Resources.DirectoryEditorViewModel_PathField_MalformedError);
            AddValidationRule(() => QuotaGB, () => this, x => QuotaGB.HasValue, x => String.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // Together with the rule above and the one below, QuotaGB must be set and lie in the
            // range 20 to 2097151 GB inclusive.
            AddValidationRule(() => QuotaGB, () => this, x => QuotaGB >= 20, x => String.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, "20 GB"));
            AddValidationRule(() => QuotaGB, () => this, x => QuotaGB <= 2097151, x => String.Format(Resources.GenericValidation_FieldCannotBeGreaterThan_ErrorFormat, "2097151 GB"));
            // WritingModes is rebuilt on every Read from the disk's modes, so a stored mode the
            // current disk does not offer fails here.
            AddValidationRule(() => WritingMode, () => this, x => WritingModes.Contains(WritingMode), x => String.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            // Assigning null runs Read with no item, which clears _data and fills WritingModes
            // with the single default mode.
            TableItem = null;
        }

        [NotifyPropertyChanged(false)]
        public bool IsPathEditable { get; private set; } = false;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public StorageDirectoryWritingMode WritingMode {
            get => _writingMode;
            set => SetField2(ref _writingMode, value);
        }

        [NotifyPropertyChanged(false)]
        public bool ShowWritingMode { get; private set; } = false;

        public BindingList<StorageDirectoryWritingMode> WritingModes { get; }

        /// <summary>
        /// A new list is built on every get, holding every value of the enum.
        /// </summary>
        public BindingList<EncryptionCipher> EncryptionCiphers =>
            new BindingList<EncryptionCipher>(Enum.GetValues(typeof(EncryptionCipher)).OfType<EncryptionCipher>().ToList());

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public EncryptionCipher EncryptionCipher => _data?.EncryptionCipher ?? EncryptionCipher.None;
        public ICommand ChangeEncryptionCommand { get; private set; }
        public ICommand ApplyCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ChangeEncryptionPasswordCommand { get; private set; }
        public ICommand ChangeServerStorageCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public DirectoriesPageViewModel Parent { get; }
        [TrackChanges(TrackChangesDetectionOptions.IgnoreUnchanged)]
        public PasswordBlockProperty Password { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Path {
            get => _path;
            set => SetField2(ref _path, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public double? QuotaGB {
            get => _quotaGB;
            set => SetField2(ref _quotaGB, value);
        }

        public ICommand SelectDirectoryCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ServerStorageId { get; private set; }

        [NotifyPropertyChanged(false)]
        public StorageDriveType StorageDriveType { get; private set; }

        /// <summary>
        /// The setter always reloads, even when the same item is assigned again, discarding unsaved
        /// edits.
        /// </summary>
        [UsedImplicitly]
        public DirectoriesTableItem TableItem {
            get => _tableItem;
            set {
                _tableItem = value;
                Read();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Username {
            get => _username;
            set => SetField2(ref _username, value);
        }

        [TrackChanges(typeof(EqualityComparer))]
        [UsedImplicitly]
        IEnumerable<DirectoryKey> Keys => _data?.GetDirectoryKeys()?.ToArray();

        /// <summary>
        /// Set by Read for the duration of loading and cleared in its finally block.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsReading { get; set; }

        public event EventHandler<EditItemEventArgs> Cancelled;
        public event EventHandler<EditItemEventArgs> Saved;

        protected virtual void OnCancelled(EditItemEventArgs e) {
            Cancelled?.Invoke(this, e);
        }
        protected virtual void OnSaved(EditItemEventArgs e) {
            Saved?.Invoke(this, e);
        }

        bool CanExecuteApplyCommand() {
            return HasItem;
        }

        /// <summary>
        /// Encryption can only be changed on items that already exist.
        /// </summary>
        bool CanExecuteChangeEncryptionCommand(EncryptionCipher encryptionCipher) {
            return HasItem && !IsNew;
        }

        bool CanExecuteChangeEncryptionPasswordCommand() {
            return EncryptionCipher != EncryptionCipher.None;
        }

        bool CanExecuteChangeServerStorageCommand() {
            return _tableItem != null;
        }

        /// <summary>
        /// Directory picking is offered only for new items on local drives; shared paths are typed
        /// instead.
        /// </summary>
        bool CanExecuteSelectDirectoryCommand() {
            return HasItem && IsNew && StorageDriveType == StorageDriveType.Local;
        }

        void DisableEncryption() {
            // Changes only the clone; nothing reaches the table item until Apply.
            _data.DisableEncryption();
            Update();
        }

        void EnableEncryption(EncryptionCipher encryptionCipher) {
            // The dialog sets a new password, so the field for an existing password is turned off.
            var vm = new SetPasswordDialogViewModel {
                ExistingPass = {
                    IsApplicable = false
                }
            };
            vm.Pass1.AddValidationRule(() => vm.Pass1.Value, () => vm.Pass1.ValueT, x => !String.IsNullOrEmpty(x),
                x => Resources.DirectoryEditorViewModel_EnableEncryption_Password_cannot_be_empty);
            // The storage password validator checks Pass1 against the current cyber security
            // settings and is hooked to its change notifications.
            new StoragePasswordValidator(vm.Pass1, nameof(vm.Pass1.Value), () => vm.Pass1.ValueT ?? "") {
                CyberSecuritySettings = Globals.CurrentCyberSecuritySettings
            }.HandlePropertyChanged(vm.Pass1, nameof(vm.Pass1.Value));
            vm.UpdateState();

            // If the dialog is cancelled, _data is left unchanged.
            if(!DialogUtils.ShowDialogView(new SetPasswordView {
                ViewModel = vm
            }).IsSuccess) {
                return;
            }

            _data.EnableEncryption(encryptionCipher, vm.Pass1.ValueT, vm.Hint.ValueT);
            Update();
        }

        void ExecuteApplyCommand() {
            if(!HasItem) {
                return;
            }

            // RaiseValidationError is called and nothing is written when any rule fails.
            if(!Validate()) {
                RaiseValidationError();
                return;
            }

            // The disk size check runs only for local drives with known disk information. Example:
            // TotalSpaceMB 102400 gives a warning threshold of 91.00 GB and a suggested quota of
            // 90.00 GB.
            if(StorageDriveType == StorageDriveType.Local && _currentRecordingDiskInfo != null) {
                if(QuotaGB > Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.91 / 1024.0, 2, MidpointRounding.AwayFromZero)) {
                    // Yes replaces the quota with 90% of the disk, No keeps the typed value, and
                    // Cancel aborts the apply.
                    DialogResultEx warningResult = DialogUtils.ShowMessageBox(
                        Resources.Dialog_Caption_Warning, Resources.DirectoryEditorViewModel_QuotaSizeWarningText,
                        "", MessageBoxButtons.YesNoCancel
                       , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, null, CscMessageBoxViewModel.MessageBoxMode.VistaDialog,
                        new Dictionary<DialogResult, string> { { DialogResult.No, Resources.DirectoryEditorViewModel_No_caption } });
                    if(warningResult == DialogResult.Cancel)
                        return;
                    if(warningResult == DialogResult.Yes)
                        QuotaGB = Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.9 / 1024.0, 2, MidpointRounding.AwayFromZero);
                }
                // Whatever the answer was, the quota never exceeds the whole disk; for the 102400
                // MB disk, 120 GB kept with No becomes 100 GB.
                if(QuotaGB > _currentRecordingDiskInfo.TotalSpaceMB / 1024.0)
                    QuotaGB = _currentRecordingDiskInfo.TotalSpaceMB / 1024.0;
            }
            if(QuotaGB > 2097151)
                QuotaGB = 2097151;

            // The directory record inside the clone is filled from the edited fields before it is
            // sent to the server or saved.
            var conn = Parent.Parent.Connection;
            var dir = _data.Directory;
            dir.Path = Path;
            dir.UserName = Username;
            dir.ServerId = Parent.Parent.Server.Id;
            dir.Id = _data.Directory.Id;
            dir.WritingMode = WritingMode;
            // The password is copied only when the user set one, so an existing stored password
            // stays otherwise.
            if(Password.IsPasswordSet.ValueT) {
                dir.Password = Password.Password1.ValueT;
            }
            // The server is asked for directory info only when a new directory is added, a
            // password was entered or the user name changed; other edits skip the round trip.
            if(IsNew || Password.IsPasswordSet.ValueT || IsPropertyChanged(nameof(Username))) {
                var result = conn.DataManager.Do(x => x.GetDirectoryInfo(dir, null));
                if(result.Result != DirectoryInfoResult.Status.OK) {
                    DialogUtils.ShowError(string.Format(Resources.Strings_ErrorFormat, result.Result.FormatWith(Globals.Formatters.ResultFormatter)));
                    return;
                }
                // A new directory that already holds password-protected content needs confirmation
                // and the correct password before it can be attached.
                if(IsNew && result.IsPasswordReqired) {
                    if(DialogUtils.ShowConfirmation(Resources.DirectoryEditorViewModel_AttachArchieveWarning,
                        Resources.DirectoryEditorViewModel_AttachArchieveWarningText, Resources.DirectoryEditorViewModel_AttachArchieveWarningCaption) != System.Windows.Forms.DialogResult.Yes) {
                        return;
                    }

                    var ep = new EnterPasswordDialogViewModel();
                    var ce = new EnterPasswordView {
                        ViewModel = ep
                    };
                    // The dialog is reused across attempts: any non-OK status or a cancelled
                    // dialog aborts the apply, and the loop repeats only while the server still
                    // reports that a password is required.
                    using(var dialog = DialogUtils.CreateDialog(ce)) {
                        do {
                            ep.Hint = string.IsNullOrEmpty(result.Hint) ? null : result.Hint;
                            DialogUtils.ShowDialog(dialog);
                            if(!dialog.Result.IsSuccess) return;
                            result = conn.DataManager.Do(x => x.GetDirectoryInfo(dir, ep.Pass.ValueT));
                            if(result.Result != DirectoryInfoResult.Status.OK) {
                                DialogUtils.ShowError(
                                    string.Format(Resources.Strings_ErrorFormat, result.Result.FormatWith(Globals.Formatters.ResultFormatter)));
                                return;
                            }
                            if(!result.IsPasswordReqired) break;
                            DialogUtils.ShowWarning("Wrong password");
                        } while(result.IsPasswordReqired);
                    }
                }
                // For new directories, the info returned by the last successful query is imported
                // into the clone.
                if(IsNew) _data.ImportDirectory(result);
            }
            // Every key of the clone gets a fresh id from the session generator on every apply.
            foreach(var i in _data.GetDirectoryKeys()) {
                i.Id = Globals.CurrentSession.IdGenerator.GetNextId();
            }
            _data.Directory.StorageId = ServerStorageId;
            // QuotaGB is non-null here because the validation rules require a value and the
            // clamping steps only lower it.
            _data.QuotaGB = QuotaGB.Value;

            // The edited clone replaces the row's data, so the table item owns it from now on.
            _tableItem.DirectoryData = _data;
            _tableItem.RecordingDiskInfo = _currentRecordingDiskInfo;
            OnSaved(new EditItemEventArgs(_tableItem));
            // Reloading clones the saved data again and resets change tracking, so the saved state
            // becomes the new baseline.
            Read();
        }

        void ExecuteCancelCommand() {
            // The row is passed back unchanged, since edits live only in the clone.
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        void ExecuteChangeEncryptionCommand(EncryptionCipher encryptionCipher) {
            // Choosing None disables encryption; any other cipher opens the password dialog and
            // enables it with that cipher.
            if(encryptionCipher != EncryptionCipher.None) {
                EnableEncryption(encryptionCipher);
                return;
            }
            DisableEncryption();
        }

        void ExecuteChangeEncryptionPasswordCommand() {
            // Re-enabling with the current cipher is how the password is replaced.
            EnableEncryption(EncryptionCipher);
            UpdateState();
        }

        void ExecuteChangeServerStorageCommand() {
            // The id is copied to a local because a property cannot be passed by ref; the selector
            // updates it in place.
            int storageId = ServerStorageId;
            Utils.SelectServerStorageId(ref storageId, Parent.Parent.ResourceContext, true, true);
            // The selector may add or change storages, so listeners are told before the new id is
            // applied.
            Parent.Parent.RaiseStoragesChanged(); // Storages list may be changed in the Utils.SelectServerStorageId method
            ServerStorageId = storageId;
            Update();
        }

        void ExecuteSelectDirectoryCommand() {
            try {
                // The choices come from the directory table's available local directories, and the
                // current path, if listed, is preselected.
                List<LocalDirectoryInfo> items = Parent.TableViewModel.GetAvailableLocalDirectories().Select(x => new LocalDirectoryInfo(x)).ToList();
                LocalDirectoryInfo currentItem = items.FirstOrDefault(x => x.Path == Path);
                SingleItemSelectorViewModel<LocalDirectoryInfo> vm = new SingleItemSelectorViewModel<LocalDirectoryInfo>(items) {
                    Current = currentItem
                };
                if(DialogUtils.ShowDialogView(new ViewWrapper {
                    View = new LocalDirectorySelectorView {
                        ViewModel = vm,
                        TableCaption = Resources.DirectoryEditorViewModel_Available_directories
                    },
                    ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Picker
                }) && vm.Current != null) {
                    // The picked directory sets both the disk information and the path, and the
                    // quota defaults to 90% of the disk, rounded to two decimals.
                    _currentRecordingDiskInfo = vm.Current.RecordingDiskInformation;
                    Path = _currentRecordingDiskInfo.Path;
                    if(_currentRecordingDiskInfo is var currentRecordingDiskInfo && currentRecordingDiskInfo != null) {
                        QuotaGB = Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.9 / 1024.0, 2, MidpointRounding.AwayFromZero);
                    } else {
                        QuotaGB = null;
                    }
                }
            } finally {
                // Runs whether the dialog was accepted, cancelled or threw, so command and field
                // state stay current.
                UpdateState();
            }
        }

        void Read() {
            IsReading = true;

            try {
                if(_tableItem != null) {
                    // Editing works on a clone, so Cancel leaves the row's data untouched.
                    _data = _tableItem.DirectoryData.Clone();
                    _currentRecordingDiskInfo = _tableItem.RecordingDiskInfo;
                    IsNew = _tableItem.IsNew;
                    StorageDriveType = _data.StorageDriveType;
                    Path = _data.Directory.Path;
                    Username = _data.Directory.UserName;
                    // New items default the quota to 90% of the disk when its size is known, else
                    // to no value; existing items keep their stored quota.
                    QuotaGB = IsNew ? _currentRecordingDiskInfo != null ? Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.9 / 1024.0, 2, MidpointRounding.AwayFromZero) : default(double?)
                       : _data.QuotaGB;
                    ServerStorageId = _data.Directory.StorageId;
                    Password.Reset(false);
                    // Only new shared directories allow typing a path; local ones are picked
                    // through the selector.
                    IsPathEditable = StorageDriveType == StorageDriveType.Shared && IsNew;
                    WritingMode = _data.Directory.WritingMode;
                } else {
                    _currentRecordingDiskInfo = null;
                    _data = null;
                }
                // The disk's writing modes fill the list, or a single WriteToNewFile entry when no
                // disk information is available.
                Csc.Infrastructure.Bindings.Helpers.Reset(WritingModes, _currentRecordingDiskInfo?.WritingModes ?? new List<StorageDirectoryWritingMode> { StorageDirectoryWritingMode.WriteToNewFile });
            } finally {
                IsReading = false;
                // Changes are reset after loading so that the values just read do not count as
                // user edits.
                ResetChanges();
                NotifyProperties();
                Update();
                // ShowWritingMode is computed after the first Update so it can use the latest
                // validation result for WritingMode; the second Update applies the resulting
                // state.
                ShowWritingMode = WritingModes.Count > 1 || LastValidationResult?.GetError(nameof(WritingMode)) != null;
                Update();
            }
        }
        /// <summary>
        /// Carries the edited or cancelled row to Saved and Cancelled handlers.
        /// </summary>
        public class EditItemEventArgs : EventArgs {
            public EditItemEventArgs(DirectoriesTableItem item) {
                Item = item;
            }
            public DirectoriesTableItem Item { get; }
        }
    }
}
