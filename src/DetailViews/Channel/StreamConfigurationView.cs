/*
 * Shows a video stream's profile, encoding, resolution, quality, GOV length, frame rate, bitrate
 * mode and bitrate limit as eight lookup editors and ties them to a StreamConfigurationViewModel.
 * The constructor sets up each editor to accept null and to format values missing from its list,
 * then hooks the bind and unbind events. On binding, each editor gets its option list from the
 * view model, a two-way value binding and a one-way Enabled binding to the nested HelperViewModel;
 * editor captions are copied into the view model's FieldNames. Unbinding empties the option lists
 * and clears all control bindings, so the view can be bound again to another view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel;
using DevExpress.XtraEditors.DXErrorProvider;
using VMSManagedDevices.Serialization.Data;
using static Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager;
using Csc.Infrastructure.Tools.Formatters;
using Garvanex.Shell.Properties;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class StreamConfigurationView : CscXtraView
    {
        #region Constructors

        public StreamConfigurationView()
        {
            // Must run first: ConfigureLookup and the GOV caption capture below read editors that
            // are created here.
            InitializeComponent();

            // Turns a profile token into its display name through GetProfileName, so a token
            // missing from the list still shows a name when the view model knows the profile.
            var profileFormatter = new DelegateFormatter<string>(GetProfileName);

            // Each formatter passed here is used only by the NotInList handler; the matching list
            // entries are formatted again with the same formatter during binding, so listed and
            // unlisted values read the same way.
            ConfigureLookup(_encoding, OnvifFormatters.EncodingFormatter);
            ConfigureLookup(_profile, profileFormatter);
            ConfigureLookup(_resolution, OnvifFormatters.ResolutionFormatter);
            ConfigureLookup(_quality, OnvifFormatters.QualityFormatter);
            ConfigureLookup(_govLength, OnvifFormatters.GovLengthFormatter);
            ConfigureLookup(_bitrateMode, OnvifFormatters.BitrateModeFormatter);
            ConfigureLookup(_bitrate, OnvifFormatters.BitrateFormatter);
            ConfigureLookup(_framerate, OnvifFormatters.FramerateFormatter);

            // Data sources and bindings depend on a live view model, so they are attached and
            // removed only in these handlers, not in the constructor.
            this.ViewModelBinding += VideoStreamConfigurationControl_ViewModelBinding;
            this.ViewModelUnbinding += VideoStreamConfigurationControl_ViewModelUnbinding;
            ViewModelType = typeof(StreamConfigurationViewModel);

            // Capture original values so we can reset caption and description when not in UnitMode
            _defaultGovCaption = GovLength.Caption;
            _defaultGovDescription = GovLength.Description;
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// Each property exposes a designer-created editor and is hidden from designer
        /// serialization, so the designer writes no code for it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 Bitrate
        {
            get { return _bitrate; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 BitrateMode
        {
            get { return _bitrateMode; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 Encoding
        {
            get { return _encoding; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 Framerate
        {
            get { return _framerate; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 GovLength
        {
            get { return _govLength; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 Profile
        {
            get { return _profile; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 Quality
        {
            get { return _quality; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEditBox2 Resolution
        {
            get { return _resolution; }
        }

        #endregion

        #region Private Instance Fields

        /// <summary>
        /// Read once, after InitializeComponent has applied the resource caption, and restored by
        /// the GovUnits action binding whenever the units are not GovUnits.Units.
        /// </summary>
        private readonly string _defaultGovCaption;
        /// <summary>
        /// Paired with _defaultGovCaption; restored in the same branch.
        /// </summary>
        private readonly string _defaultGovDescription;

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Gives every lookup editor the same behaviour: shared UI defaults, null allowed as input,
        /// and an empty value of null shown as OnvifFormatters.Default text. The formatter is
        /// optional; without one no NotInList handler is added, so an unlisted value is left to the
        /// editor's own display.
        /// </summary>
        private void ConfigureLookup(CscLookupEditBox2 lookupEditBox2, IFormatter formatter = null)
        {
            lookupEditBox2.LookUpEdit.Properties.DefaultUi();
            lookupEditBox2.LookUpEdit.Properties.FormatForLookupEntry();
            lookupEditBox2.LookUpEdit.Properties.HandleEmptyText = true;
            lookupEditBox2.LookUpEdit.Properties.HandleNotInList = true;
            lookupEditBox2.LookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            lookupEditBox2.LookUpEdit.Properties.EmptyValue = null;
            lookupEditBox2.LookUpEdit.Properties.EmptyText = OnvifFormatters.Default;

            if (formatter != null)
            {
                // Fires when the edit value has no matching entry in the data source, such as a
                // value the view model holds that is not among its current options; the raw value
                // is formatted so the user still sees readable text.
                lookupEditBox2.LookUpEdit.Properties.NotInList += (o, args) =>
                {
                    args.DisplayText = args.Value.FormatWith(formatter);
                };
            }
        }

        /// <summary>
        /// Falls back to the raw token when no StreamConfigurationViewModel is bound, because the
        /// formatter can be called before binding or after unbinding. With a model bound, it
        /// searches KnownProfiles rather than the Profiles list used as the data source, and
        /// returns null when no known profile has that token.
        /// </summary>
        private string GetProfileName(string profileId)
        {
            var model = ViewModel as StreamConfigurationViewModel;

            if (model == null)
            {
                return profileId;
            }

            return model.KnownProfiles.FirstOrDefault(x => x.Token == profileId)?.Name;
        }

        private void VideoStreamConfigurationControl_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so binding any other view model type throws here; GetProfileName uses
            // a safe cast instead because it can run without a bound model.
            var vm = (StreamConfigurationViewModel)ViewModel;
            // A new helper is created on every bind and subscribes to this view model's Updating
            // event, so its Enabled values follow the view model bound at that moment.
            var helper = new HelperViewModel(vm);

            // Profile entries are keyed by token and show the name, or OnvifFormatters.Default
            // when the name is null; the null-conditional access tolerates null items in Profiles.
            Profile.LookUpEdit.Properties.DataSource =
                vm.Profiles.ToLookupEntryList(x => x?.Token, x => x?.Name ?? OnvifFormatters.Default);

            ControlBindings.AddBinding(
                Profile.LookUpEdit, x => x.EditValue,
                vm, x => x.Profile);

            ControlBindings.AddOneWayBinding(
                Profile.LookUpEdit, x => x.Enabled,
                helper, x => x.IsProfileEnabled);

            // The other editors use the raw option value as the key and its formatted text as the
            // display, so EditValue binds straight to the matching view model property without
            // conversion.
            Encoding.LookUpEdit.Properties.DataSource =
                vm.Encodings.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.EncodingFormatter));

            ControlBindings.AddBinding(
                Encoding.LookUpEdit, x => x.EditValue,
                vm, x => x.Encoding);

            ControlBindings.AddOneWayBinding(
                Encoding.LookUpEdit, x => x.Enabled,
                helper, x => x.IsEncodingEnabled);

            Resolution.LookUpEdit.Properties.DataSource =
                vm.Resolutions.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.ResolutionFormatter));

            ControlBindings.AddBinding(
                Resolution.LookUpEdit, x => x.EditValue,
                vm, x => x.Resolution);

            ControlBindings.AddOneWayBinding(
                Resolution.LookUpEdit, x => x.Enabled,
                helper, x => x.IsResolutionEnabled);

            Framerate.LookUpEdit.Properties.DataSource =
                vm.FrameRates.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.FramerateFormatter));

            ControlBindings.AddBinding(
                Framerate.LookUpEdit, x => x.EditValue,
                vm, x => x.FrameRate);

            ControlBindings.AddOneWayBinding(
                Framerate.LookUpEdit, x => x.Enabled,
                helper, x => x.IsFrameRateEnabled);

            GovLength.LookUpEdit.Properties.DataSource =
                vm.GovLengths.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.GovLengthFormatter));

            ControlBindings.AddBinding(
                GovLength.LookUpEdit, x => x.EditValue,
                vm, x => x.GovLength);

            ControlBindings.AddOneWayBinding(
                GovLength.LookUpEdit, x => x.Enabled,
                helper, x => x.IsGovLengthEnabled);

            // Runs the action with the current GovUnits value: in Units mode the editor shows the
            // GOV interval caption and description from resources, otherwise the captured
            // defaults. The FieldNames entry is rewritten inside the action because the caption it
            // copies has just changed.
            ControlBindings.AddActionPropertyBinding(
                GovLength, vm, x => x.GovUnits,
                (editor, units) =>
                {
                    if (units == GovUnits.Units)
                    {
                        editor.Caption = Resources.StreamConfigurationView_GOV_interval;
                        editor.Description = Resources.StreamConfigurationView_GOV_interval_description;
                    }
                    else
                    {
                        editor.Caption = _defaultGovCaption;
                        editor.Description = _defaultGovDescription;
                    }

                    // Term is used for validation messages
                    vm.FieldNames["GovLength"] = _govLength.Caption;
                });

            // Quality lists and binds the normalized values, NormalizedQualities and
            // NormalizedQuality, not any raw quality property.
            Quality.LookUpEdit.Properties.DataSource =
                vm.NormalizedQualities.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.QualityFormatter));

            ControlBindings.AddBinding(
                Quality.LookUpEdit, x => x.EditValue,
                vm, x => x.NormalizedQuality);

            ControlBindings.AddOneWayBinding(
                Quality.LookUpEdit, x => x.Enabled,
                helper, x => x.IsNormalizedQualityEnabled);

            BitrateMode.LookUpEdit.Properties.DataSource =
                vm.BitrateModes.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.BitrateModeFormatter));

            ControlBindings.AddBinding(
                BitrateMode.LookUpEdit, x => x.EditValue,
                vm, x => x.BitrateMode);

            ControlBindings.AddOneWayBinding(
                BitrateMode.LookUpEdit, x => x.Enabled,
                helper, x => x.IsBitrateModeEnabled);

            Bitrate.LookUpEdit.Properties.DataSource =
                vm.BitrateLimits.ToLookupEntryList(
                    x => x,
                    x => x.FormatWith(OnvifFormatters.BitrateFormatter));

            ControlBindings.AddBinding(
                Bitrate.LookUpEdit, x => x.EditValue,
                vm, x => x.BitrateLimit);

            ControlBindings.AddOneWayBinding(
                Bitrate.LookUpEdit, x => x.Enabled,
                helper, x => x.IsBitrateLimitEnabled);

            // FieldNames maps view model property names to editor captions; it is set after the
            // bindings, so the GovLength entry here holds whatever caption the editor shows at
            // this point, and the GovUnits action updates it again on later changes.
            vm.FieldNames["Profile"] = _profile.Caption;
            vm.FieldNames["Encoding"] = _encoding.Caption;
            vm.FieldNames["Resolution"] = _resolution.Caption;
            vm.FieldNames["FrameRate"] = _framerate.Caption;
            vm.FieldNames["GovLength"] = _govLength.Caption;
            vm.FieldNames["NormalizedQuality"] = _quality.Caption;
            vm.FieldNames["BitrateMode"] = _bitrateMode.Caption;
            vm.FieldNames["BitrateLimit"] = _bitrate.Caption;
        }

        /// <summary>
        /// Clears each data source before the bindings so no editor keeps a list from the old view
        /// model; the helper's Updating subscription is not removed here.
        /// </summary>
        private void VideoStreamConfigurationControl_ViewModelUnbinding(object sender, EventArgs e)
        {
            Encoding.LookUpEdit.Properties.DataSource = null;
            Profile.LookUpEdit.Properties.DataSource = null;
            Resolution.LookUpEdit.Properties.DataSource = null;
            Framerate.LookUpEdit.Properties.DataSource = null;
            GovLength.LookUpEdit.Properties.DataSource = null;
            Quality.LookUpEdit.Properties.DataSource = null;
            BitrateMode.LookUpEdit.Properties.DataSource = null;
            Bitrate.LookUpEdit.Properties.DataSource = null;
            this.ControlBindings.Clear();
        }

        #endregion

        /// <summary>
        /// Works out the Enabled state of each editor from the main view model's loading state,
        /// validation errors and option lists.
        /// </summary>
        private class HelperViewModel : CommandViewModel
        {
            #region Instance Constructors

            public HelperViewModel(StreamConfigurationViewModel main)
            {
                _main = main;

                // Update is inherited from CommandViewModel; it is called whenever the main view
                // model raises Updating, so the Enabled flags are read again after the main model
                // changes.
                _main.Updating += (o, e) => Update();
            }

            #endregion

            #region Instance Properties

            /// <summary>
            /// Disabled until options are loaded. Enabled when BitrateLimit has a validation error,
            /// so the user can correct it; otherwise enabled only if at least one option has a
            /// value. For example, options of just [null] disable the editor, while [null, 4000]
            /// enable it.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsBitrateLimitEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("BitrateLimit", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.BitrateLimits.Any(x => x.HasValue);
                }
            }

            /// <summary>
            /// Same rule as IsBitrateLimitEnabled, applied to the BitrateMode error and the
            /// BitrateModes options.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsBitrateModeEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("BitrateMode", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.BitrateModes.Any(x => x.HasValue);
                }
            }

            /// <summary>
            /// Same rule, applied to the Encoding error and the Encodings options; a validation
            /// error keeps the editor enabled even when every option is null.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsEncodingEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("Encoding", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.Encodings.Any(x => x.HasValue);
                }
            }

            /// <summary>
            /// Same rule, applied to the FrameRate error and the FrameRates options.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsFrameRateEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("FrameRate", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.FrameRates.Any(x => x.HasValue);
                }
            }

            /// <summary>
            /// Same rule, applied to the GovLength error and the GovLengths options; it does not
            /// depend on GovUnits, which changes only the caption.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsGovLengthEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("GovLength", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.GovLengths.Any(x => x.HasValue);
                }
            }

            /// <summary>
            /// Same rule, applied to the NormalizedQuality error and the NormalizedQualities
            /// options.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsNormalizedQualityEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("NormalizedQuality", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.NormalizedQualities.Any(x => x.HasValue);
                }
            }

            /// <summary>
            /// Unlike the other flags, Profile ignores validation errors and the content of its
            /// option list: it is enabled whenever options are loaded.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsProfileEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    return true;
                }
            }

            /// <summary>
            /// Same rule, applied to the Resolution error and the Resolutions options.
            /// </summary>
            [NotifyPropertyChanged(false)]
            public bool IsResolutionEnabled
            {
                get
                {
                    if (_main.IsOptionsLoaded == false)
                    {
                        return false;
                    }

                    var errorInfo = new ErrorInfo();

                    _main.GetPropertyError("Resolution", errorInfo);

                    if (string.IsNullOrEmpty(errorInfo.ErrorText) == false)
                    {
                        return true;
                    }

                    return _main.Resolutions.Any(x => x.HasValue);
                }
            }

            #endregion

            #region Private Instance Fields

            /// <summary>
            /// The bound view model that every flag reads; it is set once in the constructor and
            /// never replaced.
            /// </summary>
            private readonly StreamConfigurationViewModel _main;

            #endregion
        }
    }
}
