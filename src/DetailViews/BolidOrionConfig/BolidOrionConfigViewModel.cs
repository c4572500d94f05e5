/*
 * Edits a BolidOrionConfig resource's title, host and port through a view model with change
 * tracking and validation. Load copies the resource's fields into the bindable properties, records
 * whether the resource is new, and only then resets change tracking and updates state. BeginSave
 * goes the other way and copies the three properties onto the resource being saved. The
 * constructor registers a single Details page and one error-level validation rule for each edited
 * property. GetNewItem marks a freshly created item as enabled.
 */
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig
{
    public class BolidOrionConfigViewModel : ResourceViewModel<CentralServer.BolidOrionConfig>, ITitleProvider
    {
        #region Fields

        private string _host;
        /// <summary>
        /// Set by Load and read only there, to compute IsNew.
        /// </summary>
        private CentralServer.BolidOrionConfig _resource;
        private int _port;
        private string _title;

        #endregion

        #region Contructors

        public BolidOrionConfigViewModel() : base(DatabaseType.Database)
        {
            // The one page registered here matches the Page("Details") attribute on Host, Port and
            // Title.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            // Each rule names the property it reports on and tests this view model; Title fails
            // when it is null, empty or whitespace only, such as "  ".
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Error);
            // Which host names and port numbers pass is decided by ValidationHelpers, not here.
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host), x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat),
                ValidationSeverity.Error);
            AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat),
                ValidationSeverity.Error);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Host.
        /// </summary>
        [TrackChanges, Page("Details")]
        public string Host
        {
            get => _host;
            [UsedImplicitly] set => SetProperty2(ref _host, value, nameof(Host));
        }

        /// <summary>
        /// Gets True if this is currently a new item.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Gets or sets Port.
        /// </summary>
        [TrackChanges, Page("Details")]
        public int Port
        {
            get => _port;
            [UsedImplicitly] set => SetProperty2(ref _port, value, nameof(Port));
        }

        /// <summary>
        /// Gets or sets Title.
        /// </summary>
        [TrackChanges, Page("Details")]
        public string Title
        {
            get => _title;
            [UsedImplicitly] set => SetProperty2(ref _title, value, nameof(Title));
        }

        #endregion

        #region Methods

        #region ViewModel Overrides

        /// <inheritdoc />
        protected override CentralServer.BolidOrionConfig GetNewItem()
        {
            var result = base.GetNewItem();
            // IsEnabled is not an editable property of this view model, so a new item keeps this
            // value when it is saved.
            result.IsEnabled = true;

            return result;
        }

        /// <inheritdoc />
        protected override void Load(CentralServer.BolidOrionConfig resource, ObjectResult response)
        {
            _resource = resource;

            #region Details

            // These setters run before ResetChanges, so the loaded values are in place before
            // change tracking is reset.
            Title = resource.Title;
            Host = resource.Host;
            Port = resource.Port;

            #endregion

            // Read from the stored resource after the fields are copied.
            IsNew = _resource.IsNew();

            // Called after every assignment so that the reset covers the values just loaded.
            ResetChanges();
            UpdateState();
        }

        /// <inheritdoc />
        protected override void BeginSave(CentralServer.BolidOrionConfig resource, UpdateRequest request)
        {
            #region Details

            // Only these three fields are written back; IsEnabled and any other resource fields
            // keep their current values.
            resource.Title = Title;
            resource.Host = Host;
            resource.Port = Port;

            #endregion
        }

        #endregion

        #endregion

    }
}
