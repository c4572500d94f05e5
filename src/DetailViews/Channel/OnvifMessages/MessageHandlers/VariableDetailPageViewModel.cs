using System;
using VMSManagedDevices.Serialization.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Variable detail page view model.
    /// </summary>
    [View(typeof(VariableDetailPageView))]
    public class VariableDetailPageViewModel : PageViewModel, ITitleProvider
    {
        private string _title;

        /// <summary>
        /// Gets the message handler view model.
        /// </summary>
        public MessageHandlerViewModel Parent { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableDetailPageViewModel"/> class.
        /// </summary>
        public VariableDetailPageViewModel(MessageHandlerViewModel parent)
        {
            Parent = parent; 
            // Title fails when null, empty or only whitespace, e.g. "   "; the message format gets
            // an empty string as its argument.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ""));
        }

        /// <summary>
        /// Gets the message handler.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public MessageHandler Item { get { return Parent.Item; } }

        /// <summary>
        /// Gets or sets the handler type.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public MessageHandlerType Type { get; private set; }

        /// <summary>
        /// Gets or sets the handler title.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title { get { return _title; } set { SetField2(ref _title, value); } }

        /// <summary>
        /// Loads model values into view.
        /// </summary>
        public override void Load()
        {
            Title = Item.Name;
            Type = Item.Type;
            // Resets after both assignments, so loading never marks the page changed; UpdateState
            // then sees the clean state.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Saves values from view (UI) into the model.
        /// </summary>
        public override void Save()
        {
            // This class assigns Type only in Load, so this writes back the loaded type.
            Item.Type = Type;
            // Title is stored as typed, without trimming, so leading and trailing spaces reach
            // Item.Name.
            Item.Name = Title;
        }
    }
}
