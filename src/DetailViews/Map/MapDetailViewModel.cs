/*
 * Holds a map's editable title and gives access to its image, which lives in the parent
 * MapViewModel. Load copies the title from the Map and marks the record as new when its Id is
 * negative. Save copies the title back, and a validation rule rejects a blank title. Choosing an
 * image opens a file dialog, reads the chosen file's bytes and hands them to the parent through
 * SetImageData.
 */
#region

using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Map
{
    public class MapDetailViewModel :
        GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;

        private string _title;

        public MapDetailViewModel()
        {
            AddValidationRule(
                () => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.MapDetailViewModel_TitleField_Error);

            SelectImageCommand = new HardCommand(ExecuteSelectImageCommand, CanExecuteSelectImageCommand);
        }

        public ICommand SelectImageCommand { get; private set; }

        /// <summary>
        /// Read straight from the parent on every get. It is null when no parent is set, and a
        /// parent of another type makes the cast throw.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public Image Image
        {
            get
            {
                var map = (MapViewModel)ParentViewModel;
                return map?.Image;
            }
        }

        public bool IsNew { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var map = (CentralServer.Map)_resource;

            _title = map.Title;

            // For example, Id -1 gives IsNew true, while 0 or any positive Id gives false.
            IsNew = map.Id < 0;

            // _title is set through the field, not the setter, and the change baseline is reset
            // after it, so a fresh load never counts as an edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var map = (CentralServer.Map)resource;
            map.Title = _title;
        }

        [TrackChanges]
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        private bool CanExecuteSelectImageCommand()
        {
            return true;
        }

        private void ExecuteSelectImageCommand()
        {
            string fileName = string.Empty;
            if (!SelectImageFilename(ref fileName))
            {
                return;
            }

            // The whole file is read into memory before the parent checks it. A GarvanexException
            // from SetImageData is shown as a warning, and the previous image stays.
            var data = new FileStream(fileName, FileMode.Open, FileAccess.Read).CopyToArray();
            try
            {
                var map = (MapViewModel)ParentViewModel;
                map?.SetImageData(data);
            }
            catch (CscException ex)
            {
                DialogUtils.ShowWarning(ex.Message);
            }

            // Runs whether the image was accepted, rejected with a warning, or dropped because
            // there was no parent.
            Update();
        }

        /// <summary>
        /// Returns false and leaves fileName untouched for any dialog result other than OK, so a
        /// cancelled dialog reads no file.
        /// </summary>
        private static bool SelectImageFilename(ref string fileName)
        {
            var o = new OpenFileDialog
            {
                Filter = Resources.MapDetailViewModel_ImageFilename_Filter,
                Multiselect = false,
                Title = Resources.MapDetailViewModel_ImageFilename_Title,
                CheckFileExists = true
            };

            var result = o.ShowDialog();
            if (result != DialogResult.OK) return false;;
            fileName = o.FileName;
            return true;
        }
    }
}
