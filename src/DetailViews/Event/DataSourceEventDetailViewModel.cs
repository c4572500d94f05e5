/*
 * View model for data source events: EventDetailViewModel handles the common event fields, and
 * this class adds a single Text value stored in the event's encoded DataSourceEventData. Load only
 * accepts new events or events already of this type, decodes Text or starts from empty data, and
 * then resets change tracking. Save runs the base save first and then encodes Text into the event.
 * Text must be non-empty to pass validation, and the title combines the source's title with the
 * event type's display name.
 */
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using System.Linq;
using System.Linq.Expressions;
using Csc.Infrastructure.Bindings.Commands;
using System.Windows.Forms;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Generic ViewModel<see cref="DataSourceEventDetailView"/>.
    /// Types<see cref="EventTypes.DataSourceEvent"/>.
    /// </summary>
    public class DataSourceEventDetailViewModel : EventDetailViewModel
    {
        #region Private Fields
        /// <summary>
        /// Load assigns this field directly, so it bypasses SetField in the Text setter.
        /// </summary>
        private string _text;
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceEventDetailViewModel"/> class.
        /// </summary>
        public DataSourceEventDetailViewModel()
            : base(EventTypes.DataSourceEvent, UseOption.OnlyIfCreated)
        {
            Validation = ValidationType.Elements | ValidationType.Relational;
            // Fails for both null and "", using the generic empty-field message with no format
            // arguments.
            AddValidationRule(() => Text, () => this, x => !string.IsNullOrEmpty(Text), x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
        }
        #endregion

        #region View Model Properties
        /// <summary>
        /// Gets or sets the Text.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Text
        {
            get => _text;
            set
            {
                // SetField returns false when the value is unchanged, and in that case Update is
                // skipped.
                if (!PropertyChangedNotifier.SetField(ref _text, value)) return;
                Update();
            }
        }
        #endregion

        #region Overrides of ViewModelBase

        /// <summary> 
        /// Loads content from the given element.
        /// </summary>
        /// <param name="resource"> 
        /// The element.
        /// </param>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var eventResource = (CentralServer.Event)resource;

            // An existing event of another type returns here, leaving every field as it was; a new
            // event always loads.
            if (!resource.IsNew() && eventResource.EventType != MyEventType) return;
            base.Load(resource, response);

            // A new event of another type gets an empty DataSourceEventData, so Text takes that
            // object's default.
            var eventData = (eventResource.EventType == MyEventType) ? eventResource.DecodeAsDataSourceEventData() : new DataSourceEventData();
            _text = eventData.Text;

            // Resetting after the load keeps the loaded values from being counted as changes;
            // Update then runs, as it does after a Text edit.
            ResetChanges();
            Update();
        }

        /// <summary>
        /// Save content to the given element.
        /// </summary>
        /// <param name="resource"> 
        /// The element.
        /// </param>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var eventResource = (CentralServer.Event)resource;

            // Encodes only Text into the event, after the base class has written the shared
            // fields.
            ParameterHelper.Encode(new DataSourceEventData() { Text = Text }, eventResource);
        }

        /// <summary>
        /// Generates the Title.
        /// </summary>
        protected override string GenerateTitle()
        {
            // GetSource may return null, and then string.Format inserts an empty string for the
            // source title.
            var sourceTitle = GetSource()?.Title;
            var eventTypeTitle = MyEventType.GetDisplayName();

            return string.Format(Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventTypeTitle);
        }
        #endregion 
    }
}
