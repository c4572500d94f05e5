/*
 * Backs the system upgrade page that lists one installation file for each InstallationPackages
 * value, in an editable and a read-only form. The constructor seeds one entry per package and
 * wires validation rules that read PackageValidationMessages. An entry is null when the current
 * license does not offer that package. Load replaces the entries with the server's list, checks
 * that each chosen file still exists, and resets change tracking. In the editable form the select
 * and clear commands change entries and Save sends the whole dictionary back; the read-only form
 * instead offers an edit command that opens a separate dialog and reloads afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    /// <summary>
    /// Instances come only from CreateViewModel, because the constructor is private and the two
    /// concrete subclasses are nested and private.
    /// </summary>
    public class BaseFileLocationsPageViewModel : PageViewModel
    {
        /// <summary>
        /// Read by GetIsPackageAvailable; if it were false, both hotfix packages would be stored as
        /// null and so could not be selected.
        /// </summary>
        public static readonly bool AllowHotFix = true;

        private readonly bool _readOnly;
        /// <summary>
        /// Holds one entry per InstallationPackages value, filled in the constructor and again in
        /// Load. A null value marks a package that is not offered, which disables its select and
        /// clear commands and makes ValidateFiles skip it.
        /// </summary>
        private readonly Dictionary<InstallationPackages, InstallationPackageData> _packages = new Dictionary<InstallationPackages, InstallationPackageData>();
        /// <summary>
        /// A package whose key is present here with non-null text fails its validation rule.
        /// Entries are removed when a file is selected or cleared, and rebuilt by ValidateFiles.
        /// </summary>
        public readonly Dictionary<InstallationPackages, string> PackageValidationMessages = new Dictionary<InstallationPackages, string>();

        /// <summary>
        /// Each nested subclass only fixes the read-only flag, and its View attribute ties it to
        /// its own page view.
        /// </summary>
        [View(typeof(FileLocationsPageView))]
        private class FileLocationsPageViewModel : BaseFileLocationsPageViewModel
        {
            public FileLocationsPageViewModel() : base(false) { }
        }

        [View(typeof(FileLocationsReadonlyPageView))]
        private class FileLocationsReadonlyPageViewModel : BaseFileLocationsPageViewModel
        {
            public FileLocationsReadonlyPageViewModel() : base(true) { }
        }

        public static BaseFileLocationsPageViewModel CreateViewModel(bool readOnly)
        {
            return readOnly ? (BaseFileLocationsPageViewModel)new FileLocationsReadonlyPageViewModel() : new FileLocationsPageViewModel();
        }

        private BaseFileLocationsPageViewModel(bool readOnly)
        {
            _readOnly = readOnly;
            // Only the commands that fit the mode are created: in the read-only form
            // SelectFileCommand and ClearFileCommand stay null, and in the editable form
            // EditCommand stays null.
            if (!_readOnly)
            {
                SelectFileCommand = new HardCommand<InstallationPackages>(ExecuteSelectFileCommand, CanExecuteSelectFileCommand);
                ClearFileCommand = new HardCommand<InstallationPackages>(ExecuteClearFileCommand, CanExecuteClearFileCommand);
            }
            else
            {
                EditCommand = new HardCommand(ExecuteEditCommand, CanExecuteEditCommand);
            }

            // Every enum value gets a key here, so later indexer reads such as _packages[package]
            // in the CanExecute methods always find an entry.
            foreach (InstallationPackages item in Enum.GetValues(typeof(InstallationPackages)).Cast<InstallationPackages>())
            {
                _packages[item] = GetIsPackageAvailable(item) ? new InstallationPackageData() : null;
            }

            // Each rule's condition stores the looked-up text in its captured local, and its
            // message lambda returns whatever the condition stored last. A missing key or a null
            // text counts as valid.
            string console32ValidationMessage = null;
            AddValidationRule(() => Console32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Console32, out console32ValidationMessage) || console32ValidationMessage == null, x => console32ValidationMessage);

            string console64ValidationMessage = null;
            AddValidationRule(() => Console64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Console64, out console64ValidationMessage) || console64ValidationMessage == null, x => console64ValidationMessage);

            string recording32ValidationMessage = null;
            AddValidationRule(() => Recording32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Recording32, out recording32ValidationMessage) || recording32ValidationMessage == null, x => recording32ValidationMessage);

            string recording64ValidationMessage = null;
            AddValidationRule(() => Recording64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Recording64, out recording64ValidationMessage) || recording64ValidationMessage == null, x => recording64ValidationMessage);

            string monitor32ValidationMessage = null;
            AddValidationRule(() => Monitor32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Monitor32, out monitor32ValidationMessage) || monitor32ValidationMessage == null, x => monitor32ValidationMessage);

            string monitor64ValidationMessage = null;
            AddValidationRule(() => Monitor64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Monitor64, out monitor64ValidationMessage) || monitor64ValidationMessage == null, x => monitor64ValidationMessage);

            string hotFix32ValidationMessage = null;
            AddValidationRule(() => HotFix32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.HotFix32, out hotFix32ValidationMessage) || hotFix32ValidationMessage == null, x => hotFix32ValidationMessage);

            string hotFix64ValidationMessage = null;
            AddValidationRule(() => HotFix64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.HotFix64, out hotFix64ValidationMessage) || hotFix64ValidationMessage == null, x => hotFix64ValidationMessage);

            // The page reports changes only in the editable form, and only while at least one
            // package has a validation message.
            RegisterGetIsChangedDelegate(() => !_readOnly && PackageValidationMessages.Any());
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData Console32InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.Console32);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData Console64InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.Console64);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData Monitor32InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.Monitor32);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData Monitor64InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.Monitor64);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData Recording32InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.Recording32);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData Recording64InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.Recording64);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData HotFix32InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.HotFix32);

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public InstallationPackageData HotFix64InstallationPackageData => _packages.GetValueOrDefault(InstallationPackages.HotFix64);

        public ICommand ClearFileCommand { get; }

        public ICommand EditCommand { get; }

        public ICommand SelectFileCommand { get; }

        public override void Load()
        {
            // Packages the server does not return fall back to the same default as in the
            // constructor: empty data if offered, otherwise null.
            Dictionary<InstallationPackages, InstallationPackageData> serverPackages = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationPackages());
            // Keys are copied with ToList so the loop can assign into _packages without
            // enumerating the dictionary it is changing.
            foreach (InstallationPackages package in _packages.Keys.ToList())
            {
                if (!serverPackages.TryGetValue(package, out InstallationPackageData data))
                {
                    data = GetIsPackageAvailable(package) ? new InstallationPackageData() : null;
                }

                _packages[package] = data;
            }

            ValidateFiles();

            ResetChanges();
            Update();
        }

        public override void Save()
        {
            // The read-only form never writes. The editable form sends the whole dictionary, null
            // entries included.
            if (_readOnly)
            {
                return;
            }

            Globals.CurrentSession.DataManager.Do(x => x.SetInstallationPackages(_packages));
        }

        private bool CanExecuteClearFileCommand(InstallationPackages package)
        {
            // Clearing needs an offered package that already has a non-blank Path.
            return !_readOnly && _packages[package] != null && !string.IsNullOrWhiteSpace(_packages[package].Path);
        }

        private bool CanExecuteEditCommand()
        {
            // Editing is allowed only on a RecordingServer or ConsoleMonitoringServer product
            // type, and only while the data manager reports a connection to the local server;
            // ValidateFiles reuses this check.
            ProductTypes productType = InformationHelper.GetServerProductType();
            if (productType != ProductTypes.RecordingServer && productType != ProductTypes.ConsoleMonitoringServer)
            {
                return false;
            }

            return Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());
        }

        private bool CanExecuteSelectFileCommand(InstallationPackages package)
        {
            return !_readOnly && _packages[package] != null;
        }

        private void ExecuteClearFileCommand(InstallationPackages installationPackage)
        {
            // Clearing stores empty data rather than null, so the package stays offered and
            // selectable, and its validation message is dropped.
            _packages[installationPackage] = new InstallationPackageData();

            PackageValidationMessages.Remove(installationPackage);

            UpdateState();
        }

        private void ExecuteEditCommand()
        {
            // The edit dialog gets its own freshly loaded view model. After the dialog closes,
            // Load rereads the server's packages so this read-only page shows the current list.
            FileLocationsViewModel multiPageViewModel = new FileLocationsViewModel();

            multiPageViewModel.Load();

            DialogUtils.ShowDialogView(new FileLocationsView { ViewModel = new FileLocationsDialogViewModel { MultiPageViewModel = multiPageViewModel } });

            Load();
        }

        private void ExecuteSelectFileCommand(InstallationPackages package)
        {
            string fileName;
            Version version;
            string originalFilename;
            string md5;

            // The loop reopens the file dialog after each rejected file. Cancelling the file
            // dialog leaves the package unchanged.
            while (true)
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    Title = Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_SelecInstallationFile,
                    InitialDirectory = Convert.ToString(Environment.SpecialFolder.Personal),
                    Filter = Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_Filter,
                    FilterIndex = 1
                };

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                fileName = dialog.FileName;

                // A network path such as one starting with two backslashes makes Uri.IsUnc true;
                // such a file is rejected and the dialog opens again.
                Uri uri = new Uri(fileName);

                if (uri.IsUnc)
                {
                    DialogUtils.ShowError(Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_InstallationMustBeLocal);
                    continue;
                }

                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(fileName);

                // The original file name in the file's version resource must equal the package
                // name plus ".exe", compared without regard to case. Otherwise the user is told
                // and picks again.
                if (string.Compare(fileVersionInfo.OriginalFilename, ServerHelpers.GetPackageName(package) + ".exe", StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    DialogUtils.ShowError(Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_IntallationTypeIsNotRecognized);
                    continue;
                }

                originalFilename = fileVersionInfo.OriginalFilename;

                Version serverVersion = Globals.CurrentSession.Connection.ServerVersionInfo.ProductVersion;

                // The four product version parts read from the file form the Version that is
                // stored later.
                version = new Version(fileVersionInfo.ProductMajorPart, fileVersionInfo.ProductMinorPart, fileVersionInfo.ProductBuildPart, fileVersionInfo.ProductPrivatePart);

                // Both versions are passed through VersionExtensions.NewVersion with 3 before they
                // are compared. The user is asked only when the server's result is greater.
                if (Csc.Infrastructure.Utililities.VersionExtensions.NewVersion(serverVersion, 3) > Csc.Infrastructure.Utililities.VersionExtensions.NewVersion(version, 3))
                {
                    DialogResult result = DialogUtils.ShowQuestion(string.Format(Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_InstalltionVersionIsLessThanExpected, fileVersionInfo.ProductVersion, serverVersion), true);

                    // Cancel abandons the selection, No reopens the file dialog, and any other
                    // answer accepts the older file.
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (result == DialogResult.No)
                    {
                        continue;
                    }

                    break;
                }
                else
                {
                    break;
                }
            }

            // The hash is computed only once the loop has exited with an accepted file.
            md5 = HashHelper.GetMd5HashFromFile(fileName);

            // The new entry records path, hash, version and original name together, and the
            // package's old validation message is then dropped.
            _packages[package] = new InstallationPackageData { Md5 = md5, Path = fileName, Version = version.ToString(), OriginalFileName = originalFilename };

            PackageValidationMessages.Remove(package);

            UpdateState();
        }

        private bool GetIsPackageAvailable(InstallationPackages package)
        {
            // Console and Monitor packages are always offered; any value not listed falls through
            // to false.
            switch (package)
            {
                case InstallationPackages.Console32:
                case InstallationPackages.Console64:
                case InstallationPackages.Monitor32:
                case InstallationPackages.Monitor64:
                    return true;

                case InstallationPackages.Recording32:
                case InstallationPackages.Recording64:
                    // Recording packages need the ExpectJalleno license. Hotfixes additionally
                    // need AllowHotFix.
                    return Globals.CurrentSession.License.Type == LicenseTypes.ExpectJalleno;

                case InstallationPackages.HotFix32:
                case InstallationPackages.HotFix64:
                    return Globals.CurrentSession.License.Type == LicenseTypes.ExpectJalleno && AllowHotFix;
            }

            return false;
        }

        private void ValidateFiles()
        {
            // When editing is not possible, all messages are cleared, so no package shows an
            // error.
            if (!CanExecuteEditCommand())
            {
                PackageValidationMessages.Clear();
                return;
            }

            foreach (KeyValuePair<InstallationPackages, InstallationPackageData> p in _packages)
            {
                InstallationPackageData d = p.Value;

                // Packages that are not offered, and offered packages without a path, count as
                // valid.
                if (d == null || string.IsNullOrWhiteSpace(d.Path))
                {
                    PackageValidationMessages.Remove(p.Key);
                    continue;
                }

                // Only a chosen file that is missing on this machine gets a message. For example,
                // a stored path to a deleted installer makes that package's rule fail and, in the
                // editable form, makes the page count as changed.
                if (!File.Exists(d.Path))
                {
                    PackageValidationMessages[p.Key] = "{FieldName}. Specified file does not exist.";
                    continue;
                }

                PackageValidationMessages.Remove(p.Key);
            }
        }
    }
}
