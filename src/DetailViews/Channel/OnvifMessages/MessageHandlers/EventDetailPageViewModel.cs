/*
 * Edits the name, type, id, message source and enabled flag of the MessageHandler held by the
 * parent view model. Load copies these five values from the parent's Item into this page's
 * properties, and Save writes them back, so edits stay on the page until Save runs. Title must not
 * be blank.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    [View(typeof(EventDetailPageView))]
    public class EventDetailPageViewModel : PageViewModel, ITitleProvider
    {
        #region Constructors

        public EventDetailPageViewModel( MessageHandlerViewModel parent )
        {
            Parent = parent;

            // The rule fails when Title is null, empty or only whitespace (for example "   ") and
            // shows the resource message for that case.
            AddValidationRule(
                () => Title,
                () => this,
                x => !String.IsNullOrWhiteSpace( x.Title ),
                x => String.Format(
                    Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat ) );
        }

        #endregion

        #region Properties

        public MessageHandlerViewModel Parent { get; }

        /// <summary>
        /// Item is read through Parent on every access, so it is always the handler that the parent
        /// was built with.
        /// </summary>
        [NotifyPropertyChanged( false )]
        public MessageHandler Item => Parent.Item;

        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public MessageSource MessageSource { get; private set; }

        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public MessageHandlerType Type { get; private set; }

        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public String Id { get; private set; }

        private Boolean _isEnabled;

        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public Boolean IsEnabled
        {
            get => _isEnabled;
            set => SetField2( ref _isEnabled, value );
        }

        private String _title;

        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public String Title
        {
            get => _title;
            set => SetField2( ref _title, value );
        }

        #endregion

        #region Methods

        /// <summary>
        /// Title comes from Item.Name and Id comes from Item.Uid, and Save maps them back the same
        /// way.
        /// </summary>
        public override void Load()
        {
            Title = Item.Name;
            Type = Item.Type;
            Id = Item.Uid;
            MessageSource = Item.MessageSource;
            IsEnabled = Item.IsEnabled;

            // Runs only after all five values are copied, so any change state raised by those
            // assignments is cleared before UpdateState.
            ResetChanges();
            UpdateState();
        }

        public override void Save()
        {
            // This copies values back into Item and nothing more: nothing here stores the item or
            // checks the Title rule first.
            Item.Type = Type;
            Item.Name = Title;
            Item.Uid = Id;
            Item.MessageSource = MessageSource;
            Item.IsEnabled = IsEnabled;
        }

        #endregion
    }
}
