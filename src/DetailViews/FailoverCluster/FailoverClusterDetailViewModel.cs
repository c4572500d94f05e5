/*
 * Holds the editable title of a failover cluster. Load copies the title out of the server object,
 * and Save writes it back into the object it is given. A validation rule registered in the
 * constructor rejects titles that are null, empty or only whitespace.
 */
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Diagnostics;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public class FailoverClusterDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Private Members

        private ICSObject _resource;
        private string _title;

        #endregion

        public FailoverClusterDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.FailoverClusterDetailViewModel__TitleField_Error);
        }

        #region Public Properties

        public bool IsNew { get; set; }

        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title, value, nameof(Title));
        }

        #endregion

        #region Public Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var cluster = (CentralServer.FailoverCluster) _resource;
            // The backing field is assigned directly, bypassing the Title setter, and TrackChanges
            // is only called on it after the loaded value is in place.
            _title = cluster.Title;

            // A negative Id marks a cluster that has not been stored yet, e.g. Id -1 gives IsNew
            // true and Id 0 gives false.
            IsNew = cluster.Id < 0;
            TrackChanges(() => _title);
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Save casts the object passed in, not the one kept by Load, so the title goes into
            // whichever cluster the caller supplies; an object of any other type throws
            // InvalidCastException.
            var cluster = (CentralServer.FailoverCluster) resource;
            cluster.Title = _title;
        }

        #endregion
    }
}
