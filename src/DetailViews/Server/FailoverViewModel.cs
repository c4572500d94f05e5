/*
 * Holds one server's editable failover settings for the failover tab. Load clones the server and
 * resolves the cluster and failover-server ids through the session's cached data reader. It also
 * scales the three timeouts down by 1000. Save scales them back up and writes them, with the
 * cluster id and auto recovery, onto the object passed in. The parent ServerViewModel's
 * IsFailoverNode is read when validating and saving: a failover node skips the recovery-timeout
 * range check and saves a recovery timeout of 0 and auto recovery false.
 */
using System.Drawing;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using ICSObject = CentralServer.ICSObject;

namespace Garvanex.Shell.Views.DetailViews.Server {
    /// <summary>
    ///  The <see cref="FailoverViewModel" /> class represents the view model for failover tab
    ///  for server device.
    /// </summary>
    public class FailoverViewModel : GarvanexPageViewModel, ICSObjectPageViewModel {
        // Variables ///////////////////////////////////////////////////////////////////////////

        [TrackChanges]
        bool        _failoverAutoRecovery;
        [TrackChanges]
        int         _failoverRecoveryTimeout;
        [TrackChanges]
        int         _failoverSafeLoadTimeout;
        /// <summary>
        /// This field is not change-tracked, and Save never writes it back; it only feeds the
        /// server title and image.
        /// </summary>
        IResource   _failoverServer;
        [TrackChanges]
        int         _failoverTimeout;
        /// <summary>
        /// Change tracking for the cluster uses ResourceEqualityComparer. Both Load and the
        /// selection command assign a new instance to this field.
        /// </summary>
        [TrackChanges(typeof(ResourceEqualityComparer))]
        IResource   _faioverCluster;
        /// <summary>
        /// Holds the clone made by the last Load; Save compares the incoming object against this
        /// reference.
        /// </summary>
        CentralServer.Server _resource;

        // Constructors ////////////////////////////////////////////////////////////////////////

        #region public FailoverViewModel()
        /// <summary>
        /// Initializes a new instance of the <see cref="FailoverViewModel" /> class.
        /// </summary>
        public FailoverViewModel() {
            // Starts on the same Id 0 placeholder that Load uses for "no cluster", so the title
            // and image behave as for an unassigned cluster before any Load.
            _faioverCluster  = new DefaultResource(CSObjectTypes.ResourceType_None, 
                                                   ResourceType.ResourceType_None,
                                                   Garvanex.Shell.Properties.Resources.None, 
                                                   0);
            _resource        = new CentralServer.Server();

            // These range rules work in view model units: FailoverTimeout must be 0 to 3600, and
            // safe load 60 to 3600 with its own message. The values saved are these times 1000.
            AddValidationRule(() => FailoverTimeout, 
                              () => this, 
                              x => x.FailoverTimeout.IsInRange(0, 3600),
                              x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 3600));

            AddValidationRule(() => FailoverSafeLoadTimeout,
                              () => this,
                              x => x.FailoverSafeLoadTimeout.IsInRange(60, 3600),
                              x => Properties.Resources.FailoverViewModel_FailoverViewModel_TimeoutField_Error);

            // For a failover node this rule passes whatever the value, matching the hidden row and
            // the 0 that Save writes in that case. Otherwise the value must lie within 0 to 600.
            // The parent is cast again on every evaluation.
            AddValidationRule(() => FailoverRecoveryTimeout, 
                              () => this, 
                              x => ((ServerViewModel)ParentViewModel).ServerDetailViewModel.IsFailoverNode || x.FailoverRecoveryTimeout.IsInRange(0, 600),
                              x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 600));

            ChangeFailoverClusterCommand = new HardCommand(ExecuteChangeFailoverClusterCommand,
                                                           CanExecuteChangeFailoverClusterCommand);
        }
        #endregion

        // Properties //////////////////////////////////////////////////////////////////////////

        #region public ICommand ChangeFailoverClusterCommand { get; private set; }
        public ICommand ChangeFailoverClusterCommand { get; private set; }
        #endregion

        #region public bool FailoverAutoRecovery { get; set; }
        public bool FailoverAutoRecovery {
            get => _failoverAutoRecovery;
            set => SetProperty2(ref _failoverAutoRecovery, value, "FailoverAutoRecovery");
        }
        #endregion

        #region FailoverClusterImage { get; }

        /// <summary>
        /// Gets the failover cluster image.
        /// </summary>
        [NotifyPropertyChangedAttribute(false)]
        public Image FailoverClusterImage {
            get {
                // Id 0 marks the placeholder from the constructor and Load, so "no cluster" shows
                // the None title with no icon.
                if(_faioverCluster != null && _faioverCluster.Id != 0) {
                    return ImageHelper.GetImage16(_faioverCluster);
                }

                return null;
            }
        }
        #endregion

        #region FailoverClusterTitle { get; }

        /// <summary>
        /// Gets the failover cluster name.
        /// </summary>
        [NotifyPropertyChangedAttribute(false)]
        public string FailoverClusterTitle {
            get => _faioverCluster?.GetDisplayTitle() ?? Garvanex.Shell.Properties.Resources.None;
        }
        #endregion

        #region FailoverRecoveryTimeout

        /// <summary>
        ///  Gets or sets the failover recovery timeout.
        /// </summary>
        public int FailoverRecoveryTimeout {
            get => _failoverRecoveryTimeout;
            set => SetProperty2(ref _failoverRecoveryTimeout, value, "FailoverRecoveryTimeout");
        }
        #endregion

        #region public int FailoverSafeLoadTimeout { get; set; }

        /// <summary>
        /// Gets or sets the failover safe load timeout.
        /// </summary>
        public int FailoverSafeLoadTimeout {
            get => _failoverSafeLoadTimeout;
            set => SetProperty2(ref _failoverSafeLoadTimeout, value, "FailoverSafeLoadTimeout");
        }
        #endregion
        
        #region FailoverServerImage { get; }

        /// <summary>
        /// Gets the failover server image.
        /// </summary>
        [NotifyPropertyChangedAttribute(false)]
        public Image FailoverServerImage {
            get {
                IResource resource = _failoverServer;

                // FailoverServerId 0 on Load leaves this field null, which gives no icon, and the
                // title then falls back to the None text.
                if(resource == null) {
                    return null;
                }

                return ImageHelper.GetImage16(resource);
            }
        }
        #endregion

        #region FailoverServerTitle { get; }

        /// <summary>
        /// Gets the failover server title.
        /// </summary>
        [NotifyPropertyChangedAttribute(false)]
        public string FailoverServerTitle {
            get => _failoverServer?.GetDisplayTitle() ?? Garvanex.Shell.Properties.Resources.None;
        }
        #endregion
        
        #region FailoverTimeout

        /// <summary>
        /// Gets or sets the failover timeout.
        /// </summary>
        public int FailoverTimeout {
            get => _failoverTimeout;
            set => SetProperty2(ref _failoverTimeout, value, "FailoverTimeout");
        }
        #endregion

        // Methods /////////////////////////////////////////////////////////////////////////////

        #region CanExecuteChangeFailoverClusterCommand()

        /// <summary>
        /// Indicates if the change failover cluster command can be executed or not.
        /// </summary>
        /// <returns>True if it can be executed; otherwise, false.</returns>
        private bool CanExecuteChangeFailoverClusterCommand() {
            return true;
        }
        #endregion

        #region ExecuteChangeFailoverClusterCommand()

        /// <summary>
        /// Executes the change failover cluster command.
        /// </summary>
        private void ExecuteChangeFailoverClusterCommand() {
            // The helper receives the field by ref and may replace it directly, bypassing any
            // setter. UpdateState runs only when the helper returns true.
            if(Common.Utils.SelectFailoverCluster(ref _faioverCluster)) {
                UpdateState();
            }
        }
        #endregion

        #region public void Load(ICSObject resource, ObjectResult response);

        public void Load(ICSObject resource, ObjectResult response) {
            // Edits are made on a clone, so they never reach the object passed in here; Save
            // writes into whatever object it is given.
            _resource = (CentralServer.Server)resource.Clone();

            // Id 0 means no cluster, so no lookup is made and the "no cluster" placeholder is used.
            if(_resource.FailoverClusterId != 0) {
                // The cached item is stored as it is returned; both the title and the image
                // getters check for null before using it.
                _faioverCluster = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(_resource.FailoverClusterId);
            } else {
                _faioverCluster = new DefaultResource(CSObjectTypes.ResourceType_None,
                                                      ResourceType.ResourceType_None,
                                                      Garvanex.Shell.Properties.Resources.None,
                                                      0);
            }

            // Unlike the cluster, a missing failover server is held as null rather than as a
            // placeholder.
            if(_resource.FailoverServerId != 0) {
                _failoverServer = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(_resource.FailoverServerId);
            } else {
                _failoverServer = null;
            }

            // This is integer division by 1000. For example, 30500 loads as 30 and saves back as
            // 30000, so any remainder below 1000 is dropped on a round trip.
            _failoverTimeout         = _resource.FailoverTimeout / 1000;
            _failoverSafeLoadTimeout = _resource.FailoverSafeLoadTimeout / 1000;
            _failoverRecoveryTimeout = _resource.FailoverRecoveryTimeout / 1000;
            _failoverAutoRecovery    = _resource.FailoverAutoRecovery;

            // The fields above are assigned directly, not through the SetProperty2 setters, and
            // ResetChanges runs only after all of them are set.
            ResetChanges();

            UpdateState();
        }
        #endregion

        #region public void Save(ICSObject resource, UpdateRequest request)

        public void Save(ICSObject resource, UpdateRequest request) {
            // Returns without writing when handed the very instance held as _resource. Load stores
            // a clone, so the object originally given to Load is a different reference.
            if(resource == _resource) {
                return;
            }

            var r = (CentralServer.Server)resource;

            r.FailoverTimeout         = _failoverTimeout * 1000;
            r.FailoverSafeLoadTimeout = _failoverSafeLoadTimeout * 1000;
            // For a failover node, the recovery timeout is written as 0 and auto recovery as
            // false, whatever values were edited.
            r.FailoverRecoveryTimeout = ((ServerViewModel) ParentViewModel).ServerDetailViewModel.IsFailoverNode ? 0 : _failoverRecoveryTimeout * 1000;
            // The Id 0 placeholder saves as cluster id 0, the same value Load reads as "no
            // cluster". FailoverServerId is not written at all.
            r.FailoverClusterId       = _faioverCluster?.Id ?? 0;
            r.FailoverAutoRecovery    = !((ServerViewModel) ParentViewModel).ServerDetailViewModel.IsFailoverNode &&  _failoverAutoRecovery;
        }
        #endregion
    }
}
