/*
 * Holds one analytics rule tied to a zone element, with its event id, object classes, title and
 * id. It serves as its own UI properties, properties provider and command provider. The title
 * follows a default made from the zone title and the event title until a different title is
 * entered. Each base state change raises Updated, and the single Delete command becomes a button
 * in DefaultPropertiesView2 when the rule is selected alone.
 */
using Csc.D2D;
using Garvanex.Shell.Views.Common;
using SharpDX;
using Color = SharpDX.Color;
using Rectangle = System.Drawing.Rectangle;
using Vector2 = SharpDX.Vector2;
using System;
using SharpDX.Direct2D1;
using System.Linq;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Data.VideoAnalytics;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Bindings.Commands;
using System.ComponentModel;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    [View(typeof(RulePropertiesView))]
    internal class GarvanexRule : ValidatableViewModel, IUiPropertiesProvider, IUiProperties, IUiCommandsProvider
    {
        private readonly Elements.Element _source;
        private TokenItem[] _classes = Array.Empty<TokenItem>();

        private string _eventId;
        private string _id;

        private bool _isTitleSet;
        private string _title;

        public GarvanexRule(VideoAnalyticsViewModel viewModel, Elements.Element source)
        {
            _source = source;
            this.VideoAnalyticsViewModel = viewModel;
            // Each StateChanged from the base view model is passed on as Updated.
            StateChanged += (o, e) => RaiseUpdated();

            AddValidationRule(() => Title, () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            DeleteCommand = new HardCommand(() => viewModel.RemoveItem(this));
            UiCommands = new BindingList<UiCommand>
            {
                new UiCommand(DeleteCommand) { Text = Resources.GarvanexRule_Delete_rule }
            };
        }

        [NotifyPropertyChanged(false)]
        public TokenItem[] Classes
        {
            get => _classes;
            set
            {
                if (SetField(ref _classes, value))
                    Update();
            }
        }

        public ICommand DeleteCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public string EventId
        {
            get => _eventId;
            set
            {
                if (SetField(ref _eventId, value))
                {
                    // The title is regenerated only while it still follows the default, so a
                    // user-entered title survives event changes.
                    if (!_isTitleSet)
                    {
                        GenerateTitle();
                    }
                    Update();
                }
            }
        }

        public string Id
        {
            get => _id;
            set
            {
                if (SetField(ref _id, value))
                {
                    Update();
                }
            }
        }

        public Elements.Element Source => _source;

        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => _title;
            set
            {
                // Input is trimmed, and blank input falls back to the default; with source "Zone
                // A" and an event titled "Entry", entering "  " stores "Zone A Entry".
                value = value?.Trim();
                var defaultTitle = GetDefaultTitle();
                if (string.IsNullOrEmpty(value))
                {
                    value = defaultTitle;
                }
                if (SetField(ref _title, value))
                {
                    Update();
                    // The title counts as user-set only when it differs from the default, so
                    // typing the default text again turns auto-generation back on.
                    _isTitleSet = _title != defaultTitle;
                }   
            }
        }

        public string Type => $"{DxHtmlTools.AppendImageTag("", ImageType.VideoAnalyticsRule)} {Resources.GarvanexPolylinelUiProperties_Type_Rule}";

        public string ZoneId => _source.Id;

        internal VideoAnalyticsViewModel VideoAnalyticsViewModel { get; set; }
        public BindingList<UiCommand> UiCommands { get; private set; }

        public IUiPropertiesProvider Owner => this;

        public void RaiseUpdated()
        {
            OnUpdated();
        }
        public event EventHandler Updated;

        public void UpdateOwner()
        {
        }

        public bool Fix()
        {
            // IsValid comes from the constructor's rule: it is false while Title is null or
            // whitespace, for example before any title has been set or generated.
            return IsValid;
        }

        public IUiProperties GetUiProperties()
        {
            return this;
        }

        public void GenerateTitle()
        {
            _isTitleSet = false;
            // The field is written directly, with no SetField or Update, so the caller must raise
            // notification itself, as the EventId setter does.
            _title = GetDefaultTitle();
        }

        protected virtual void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }

        private string GetDefaultTitle()
        {
            // An event id with no match leaves only the source title and a trailing space, for
            // example "Zone A ".
            return $"{Source.Title} {Garvanex.Shell.Data.VideoAnalytics.EventId.Events.FirstOrDefault(x => x.Id == _eventId)?.Title}";
        }
    }
}
