/*
 * Edits a set of imaging settings through seven nested property lists: general image levels,
 * focus, white balance, backlight compensation, wide dynamic range, exposure and infrared cut
 * filter. Load passes a configuration and its options object down to each list. Each list fills
 * its lookup choices or numeric ranges from the options and its current values from the
 * configuration, and resets either part when the input is missing. The outer view model registers
 * each list as a sub-model and flattens their properties into its own Properties collection. Save
 * copies edited values back into a configuration. Apply and Reset commands forward to ICommand
 * instances that are assigned from outside.
 */
using Csc.Views.PropertiesView;
using System.Collections.Generic;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using VMSManagedDevices.Serialization.Data;
using Garvanex.Shell.Views.Common.GenericEditor;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class ImagingViewModel : PropertiesViewModel
    {
        public ImagingViewModel()
        {
            // The nested lists must exist before RegisterSubModel and GetProperties run, because
            // GetProperties reads each list's Properties and would throw on a null list.
            ImagingProperties = new ImagingPropertiesViewModel();
            FocusProperties = new FocusPropertiesViewModel();
            WhiteBalanceProperties = new WhiteBalancePropertiesViewModel();
            BacklightCompensationProperties = new BacklightCompensationPropertiesViewModel();
            WideDynamicRangeProperties = new WideDynamicRangePropertiesViewModel();
            ExposureProperties = new ExposurePropertiesViewModel();
            IrCutoffProperties = new IrCutoffPropertiesViewModel();
            RegisterSubModel(() => ImagingProperties);
            RegisterSubModel(() => FocusProperties);
            RegisterSubModel(() => WhiteBalanceProperties);
            RegisterSubModel(() => BacklightCompensationProperties);
            RegisterSubModel(() => WideDynamicRangeProperties);
            RegisterSubModel(() => ExposureProperties);
            RegisterSubModel(() => IrCutoffProperties);
            // GetProperties yields Focus first, then Imaging, WhiteBalance, BacklightCompensation,
            // WideDynamicRange, Exposure and IrCutoff, so the flattened order differs from the
            // registration order above.
            Csc.Infrastructure.Bindings.Helpers.Reset(Properties, GetProperties());
            // The wrapper reads ApplyCommand each time it is executed or queried. ApplyCommand can
            // therefore be assigned after construction. While it is null, the button cannot
            // execute and Execute does nothing.
            Commands.Add(new UiCommand(new HardCommand(
                () => ApplyCommand?.Execute(null),
                () => ApplyCommand?.CanExecute(null) ?? false))
            {
                Text = Resources.GarvanexObjectView_ApplyButtonText
            });
            // Same late-bound forwarding as Apply, targeting ResetCommand. Its caption is a
            // literal string rather than a resource.
            Commands.Add(new UiCommand(new HardCommand(
                () => ResetCommand?.Execute(null),
                () => ResetCommand?.CanExecute(null) ?? false))
            {
                Text = "Reset"
            });
        }

        /// <summary>
        /// Each nested list is held in a private property assigned only in the constructor. The
        /// Deep option is applied uniformly to all seven.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private BacklightCompensationPropertiesViewModel BacklightCompensationProperties { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private ExposurePropertiesViewModel ExposureProperties { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private FocusPropertiesViewModel FocusProperties { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private ImagingPropertiesViewModel ImagingProperties { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private IrCutoffPropertiesViewModel IrCutoffProperties { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private WhiteBalancePropertiesViewModel WhiteBalanceProperties { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        private WideDynamicRangePropertiesViewModel WideDynamicRangeProperties { get; set; }

        /// <summary>
        /// The Apply wrapper built in the constructor calls this property's current value. A new
        /// command assigned here takes effect on the next Execute or CanExecute call.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand ApplyCommand
        {
            get => _applyCommand;
            set => SetField2(ref _applyCommand, value);
        }

        [NotifyPropertyChanged(false)]
        public ICommand ResetCommand
        {
            get => _resetCommand;
            set => SetField2(ref _resetCommand, value);
        }

        /// <summary>
        /// Holds the backlight compensation mode as a lookup and the level as a float range.
        /// PropertyMap keys are the Name strings given here, so Load and Save must use the same
        /// keys.
        /// </summary>
        private class BacklightCompensationPropertiesViewModel : PropertyListViewModel
        {
            public BacklightCompensationPropertiesViewModel()
            {
                AddProperty(new LookupProperty<BacklightCompensationMode>
                {
                    Name = nameof(BacklightCompensationMode),
                    Caption = "Backlight compensation mode"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "BacklightCompensationLevel",
                    Caption = "Backlight compensation level"
                });
            }

            /// <summary>
            /// Options and values are handled independently. Null options clear the choices and
            /// ranges through ResetOptions, and a null configuration clears the values through
            /// ResetValues. A missing Level option passes null through ?.ToRange().
            /// </summary>
            public void Load(BacklightCompensation backlightCompensationConfiguration, BacklightCompensationOptions backlightCompensationOptions)
            {
                if (backlightCompensationOptions != null)
                {
                    LoadPropertyOptions((LookupProperty<BacklightCompensationMode>)PropertyMap[nameof(BacklightCompensationMode)],
                            backlightCompensationOptions.Mode);
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["BacklightCompensationLevel"],
                            backlightCompensationOptions.Level?.ToRange());
                }
                else
                    ResetOptions();
                if (backlightCompensationConfiguration != null)
                {
                    PropertyMap[nameof(BacklightCompensationMode)].Reset(backlightCompensationConfiguration.Mode);
                    PropertyMap["BacklightCompensationLevel"].Reset(backlightCompensationConfiguration.Level);
                }
                else
                    ResetValues();
            }

            /// <summary>
            /// The mode is unboxed to a non-nullable enum, so the mode property must hold a value
            /// here or the cast throws. The level is cast to float? and passes null through.
            /// </summary>
            public void Save(BacklightCompensation backlightCompensationConfiguration, BacklightCompensationOptions backlightCompensationOptions)
            {
                backlightCompensationConfiguration.Mode = (BacklightCompensationMode)PropertyMap[nameof(BacklightCompensationMode)].Value;
                backlightCompensationConfiguration.Level = (float?)PropertyMap["BacklightCompensationLevel"].Value;
            }
        }

        /// <summary>
        /// Holds the exposure mode and priority as lookups, plus nine float ranges for times, gains
        /// and iris, both as min/max limits and as fixed values.
        /// </summary>
        private class ExposurePropertiesViewModel : PropertyListViewModel
        {
            public ExposurePropertiesViewModel()
            {
                AddProperty(new LookupProperty<ExposureMode>
                {
                    Name = nameof(ExposureMode),
                    Caption = "Exposure mode"
                });
                AddProperty(new LookupProperty<ExposurePriority>
                {
                    Name = nameof(ExposurePriority),
                    Caption = "Exposure priority"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureMinTime",
                    Caption = "Exposure min time"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureMaxTime",
                    Caption = "Exposure max time"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureMinGain",
                    Caption = "Exposure min gain"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureMaxGain",
                    Caption = "Exposure max gain"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureMinIris",
                    Caption = "Exposure min iris"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureMaxIris",
                    Caption = "Exposure max iris"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureTime",
                    Caption = "Exposure time"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureGain",
                    Caption = "Exposure gain"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ExposureIris",
                    Caption = "Exposure iris"
                });
            }

            /// <summary>
            /// Each range option is optional. For example, if MinGain is null the ExposureMinGain
            /// property receives a null range while the other ranges still load.
            /// </summary>
            public void Load(Exposure exposure, ExposureOptions exposureOptions)
            {
                if (exposureOptions != null)
                {
                    LoadPropertyOptions((LookupProperty<ExposureMode>)PropertyMap[nameof(ExposureMode)],
                        exposureOptions.Mode);
                    LoadPropertyOptions((LookupProperty<ExposurePriority>)PropertyMap[nameof(ExposurePriority)],
                        exposureOptions.Priority);
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureMinTime"],
                        exposureOptions.MinExposureTime?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureMaxTime"],
                        exposureOptions.MaxExposureTime?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureMinGain"],
                        exposureOptions.MinGain?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureMaxGain"],
                        exposureOptions.MaxGain?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureMinIris"],
                        exposureOptions.MinIris?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureMaxIris"],
                        exposureOptions.MaxIris?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureTime"],
                        exposureOptions.ExposureTime?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureGain"],
                        exposureOptions.Gain?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ExposureIris"],
                        exposureOptions.Iris?.ToRange());
                }
                else
                    ResetOptions();
                // Values load only when the exposure section exists. Otherwise all eleven values
                // are cleared together.
                if (exposure != null)
                {
                    PropertyMap[nameof(ExposureMode)].Reset(exposure.Mode);
                    PropertyMap[nameof(ExposurePriority)].Reset(exposure.Priority);
                    PropertyMap["ExposureMinTime"].Reset(exposure.MinExposureTime);
                    PropertyMap["ExposureMaxTime"].Reset(exposure.MaxExposureTime);
                    PropertyMap["ExposureMinGain"].Reset(exposure.MinGain);
                    PropertyMap["ExposureMaxGain"].Reset(exposure.MaxGain);
                    PropertyMap["ExposureMinIris"].Reset(exposure.MinIris);
                    PropertyMap["ExposureMaxIris"].Reset(exposure.MaxIris);
                    PropertyMap["ExposureTime"].Reset(exposure.ExposureTime);
                    PropertyMap["ExposureGain"].Reset(exposure.Gain);
                    PropertyMap["ExposureIris"].Reset(exposure.Iris);
                }
                else
                    ResetValues();
            }

            /// <summary>
            /// Mode is cast to a non-nullable enum and must be set. Priority and every float are
            /// nullable casts, so empty properties write null into the exposure object.
            /// </summary>
            public void Save(Exposure exposure, ExposureOptions exposureOptions)
            {
                exposure.Mode = (ExposureMode)PropertyMap[nameof(ExposureMode)].Value;
                exposure.Priority = (ExposurePriority?)PropertyMap[nameof(ExposurePriority)].Value;
                exposure.MinExposureTime = (float?)PropertyMap["ExposureMinTime"].Value;
                exposure.MaxExposureTime = (float?)PropertyMap["ExposureMaxTime"].Value;
                exposure.MinGain = (float?)PropertyMap["ExposureMinGain"].Value;
                exposure.MaxGain = (float?)PropertyMap["ExposureMaxGain"].Value;
                exposure.MinIris = (float?)PropertyMap["ExposureMinIris"].Value;
                exposure.MaxIris = (float?)PropertyMap["ExposureMaxIris"].Value;
                exposure.ExposureTime = (float?)PropertyMap["ExposureTime"].Value;
                exposure.Gain = (float?)PropertyMap["ExposureGain"].Value;
                exposure.Iris = (float?)PropertyMap["ExposureIris"].Value;
            }
        }

        /// <summary>
        /// The property is named FocusMode but is typed on AutoFocusMode. Both Load and Save
        /// address it by the string "FocusMode".
        /// </summary>
        private class FocusPropertiesViewModel : PropertyListViewModel
        {
            public FocusPropertiesViewModel()
            {
                AddProperty(new LookupProperty<AutoFocusMode>
                {
                    Name = "FocusMode",
                    Caption = "Focus mode"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "FocusDefaultSpeed",
                    Caption = "Focus default speed"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "FocusNearLimit",
                    Caption = "Focus near limit"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "FocusFarLimit",
                    Caption = "Focus far limit"
                });
            }

            /// <summary>
            /// Lookup choices come from AutoFocusModes, and speed and limit ranges come from the
            /// matching options. A null options or configuration object resets that half of the
            /// list.
            /// </summary>
            public void Load(FocusConfiguration focusConfiguration, FocusOptions focusOptions)
            {
                if (focusOptions != null)
                {
                    LoadPropertyOptions((LookupProperty<AutoFocusMode>)PropertyMap["FocusMode"], focusOptions.AutoFocusModes);
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["FocusDefaultSpeed"], focusOptions.DefaultSpeed?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["FocusNearLimit"], focusOptions.NearLimit?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["FocusFarLimit"], focusOptions.FarLimit?.ToRange());
                }
                else
                    ResetOptions();
                if (focusConfiguration != null)
                {
                    PropertyMap["FocusMode"].Reset(focusConfiguration.AutoFocusMode);
                    PropertyMap["FocusDefaultSpeed"].Reset(focusConfiguration.DefaultSpeed);
                    PropertyMap["FocusNearLimit"].Reset(focusConfiguration.NearLimit);
                    PropertyMap["FocusFarLimit"].Reset(focusConfiguration.FarLimit);
                }
                else
                    ResetValues();
            }

            /// <summary>
            /// AutoFocusMode is a non-nullable cast and needs a value. The speed and both limits
            /// accept null.
            /// </summary>
            public void Save(FocusConfiguration focusConfiguration, FocusOptions focusOptions)
            {
                focusConfiguration.AutoFocusMode = (AutoFocusMode)PropertyMap["FocusMode"].Value;
                focusConfiguration.DefaultSpeed = (float?)PropertyMap["FocusDefaultSpeed"].Value;
                focusConfiguration.NearLimit = (float?)PropertyMap["FocusNearLimit"].Value;
                focusConfiguration.FarLimit = (float?)PropertyMap["FocusFarLimit"].Value;
            }
        }

        /// <summary>
        /// Holds the four top-level float levels that sit directly on ImagingConfiguration rather
        /// than in a nested section.
        /// </summary>
        private class ImagingPropertiesViewModel : PropertyListViewModel
        {
            public ImagingPropertiesViewModel()
            {
                AddProperty(new RangeProperty<float>
                {
                    Name = "Brightness",
                    Caption = "Brightness"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "ColorSaturation",
                    Caption = "Color saturation"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "Contrast",
                    Caption = "Contrast"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "Sharpness",
                    Caption = "Sharpness"
                });
            }

            /// <summary>
            /// Reads the whole configuration and options objects, not a sub-object, so a null
            /// top-level input resets these four properties.
            /// </summary>
            public void Load(ImagingConfiguration configuration, ImagingConfigurationOptions options)
            {
                if (options != null)
                {
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["Brightness"],
                        options.Brightness?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["ColorSaturation"],
                        options.ColorSaturation?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["Contrast"],
                        options.Contrast?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["Sharpness"],
                        options.Sharpness?.ToRange());
                }
                else
                    ResetOptions();
                if (configuration != null)
                {
                    PropertyMap["Brightness"].Reset(configuration.Brightness);
                    PropertyMap["ColorSaturation"].Reset(configuration.ColorSaturation);
                    PropertyMap["Contrast"].Reset(configuration.Contrast);
                    PropertyMap["Sharpness"].Reset(configuration.Sharpness);
                }
                else
                    ResetValues();
            }

            /// <summary>
            /// Writes straight into the caller's configuration object. All four casts are nullable,
            /// so an empty property stores null.
            /// </summary>
            public void Save(ImagingConfiguration configuration, ImagingConfigurationOptions options)
            {
                configuration.Brightness = (float?)PropertyMap["Brightness"].Value;
                configuration.ColorSaturation = (float?)PropertyMap["ColorSaturation"].Value;
                configuration.Contrast = (float?)PropertyMap["Contrast"].Value;
                configuration.Sharpness = (float?)PropertyMap["Sharpness"].Value;
            }
        }

        /// <summary>
        /// Shares the top-level ImagingConfiguration with the general imaging list, but only reads
        /// and writes the IrCutFilter field and the IrCutFilterModes choices.
        /// </summary>
        private class IrCutoffPropertiesViewModel : PropertyListViewModel
        {
            public IrCutoffPropertiesViewModel()
            {
                AddProperty(new LookupProperty<IrCutFilterMode>
                {
                    Name = nameof(IrCutFilterMode),
                    Caption = "Infrared cutoff filter mode"
                });
            }

            /// <summary>
            /// Choices come from options.IrCutFilterModes and the value from
            /// configuration.IrCutFilter. Each part is reset independently when its source object
            /// is null.
            /// </summary>
            public void Load(ImagingConfiguration configuration, ImagingConfigurationOptions options)
            {
                if (options != null)
                {
                    LoadPropertyOptions((LookupProperty<IrCutFilterMode>)PropertyMap[nameof(IrCutFilterMode)], options.IrCutFilterModes);
                }
                else
                    ResetOptions();
                if (configuration != null)
                {
                    PropertyMap[nameof(IrCutFilterMode)].Reset(configuration.IrCutFilter);
                }
                else
                    ResetValues();
            }

            public void Save(ImagingConfiguration configuration, ImagingConfigurationOptions options)
            {
                // Nullable cast, so an unset lookup writes null to IrCutFilter.
                configuration.IrCutFilter = (IrCutFilterMode?)PropertyMap[nameof(IrCutFilterMode)].Value;
            }
        }

        /// <summary>
        /// Holds the white balance mode as a lookup and the Cb and Cr gains as float ranges.
        /// </summary>
        private class WhiteBalancePropertiesViewModel : PropertyListViewModel
        {
            public WhiteBalancePropertiesViewModel()
            {
                AddProperty(new LookupProperty<WhiteBalanceMode>
                {
                    Name = nameof(WhiteBalanceMode),
                    Caption = "White balance mode"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "WhiteBalanceCb",
                    Caption = "White balance Cb"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "WhiteBalanceCr",
                    Caption = "White balance Cr"
                });
            }

            /// <summary>
            /// The Cb and Cr ranges come from the options' YbGain and YrGain, while their values
            /// come from the configuration's CbGain and CrGain.
            /// </summary>
            public void Load(WhiteBalance whiteBalanceConfiguration, WhiteBalanceOptions whiteBalanceOptions)
            {
                if (whiteBalanceOptions != null)
                {
                    LoadPropertyOptions((LookupProperty<WhiteBalanceMode>)PropertyMap[nameof(WhiteBalanceMode)],
                        whiteBalanceOptions.Mode);
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["WhiteBalanceCb"],
                        whiteBalanceOptions.YbGain?.ToRange());
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["WhiteBalanceCr"],
                        whiteBalanceOptions.YrGain?.ToRange());
                }
                else
                    ResetOptions();
                if (whiteBalanceConfiguration != null)
                {
                    PropertyMap[nameof(WhiteBalanceMode)].Reset(whiteBalanceConfiguration.Mode);
                    PropertyMap["WhiteBalanceCb"].Reset(whiteBalanceConfiguration.CbGain);
                    PropertyMap["WhiteBalanceCr"].Reset(whiteBalanceConfiguration.CrGain);
                }
                else
                    ResetValues();
            }

            /// <summary>
            /// Mode is a non-nullable enum cast and needs a value. The Cb and Cr gains accept null.
            /// </summary>
            public void Save(WhiteBalance whiteBalanceConfiguration, WhiteBalanceOptions whiteBalanceOptions)
            {
                whiteBalanceConfiguration.Mode = (WhiteBalanceMode)PropertyMap[nameof(WhiteBalanceMode)].Value;
                whiteBalanceConfiguration.CbGain = (float?)PropertyMap["WhiteBalanceCb"].Value;
                whiteBalanceConfiguration.CrGain = (float?)PropertyMap["WhiteBalanceCr"].Value;
            }
        }

        /// <summary>
        /// The property is named WideDynamicRangeMode but typed on WideDynamicMode. The level is a
        /// float range.
        /// </summary>
        private class WideDynamicRangePropertiesViewModel : PropertyListViewModel
        {
            public WideDynamicRangePropertiesViewModel()
            {
                AddProperty(new LookupProperty<WideDynamicMode>
                {
                    Name = "WideDynamicRangeMode",
                    Caption = "Wide dynamic range mode"
                });
                AddProperty(new RangeProperty<float>
                {
                    Name = "WideDynamicRangeLevel",
                    Caption = "Wide dynamic range level"
                });
            }

            /// <summary>
            /// The mode choices and level range come from the options, and the values from the wide
            /// dynamic range section. Each half resets when its input is null.
            /// </summary>
            public void Load(WideDynamicRange wideDynamicRange, WideDynamicRangeOptions wideDynamicRangeOptions)
            {
                if (wideDynamicRangeOptions != null)
                {
                    LoadPropertyOptions((LookupProperty<WideDynamicMode>)PropertyMap["WideDynamicRangeMode"],
                        wideDynamicRangeOptions.Mode);
                    LoadPropertyOptions((RangeProperty<float>)PropertyMap["WideDynamicRangeLevel"],
                        wideDynamicRangeOptions.Level?.ToRange());
                }
                else
                    ResetOptions();
                if (wideDynamicRange != null)
                {
                    PropertyMap["WideDynamicRangeMode"].Reset(wideDynamicRange.Mode);
                    PropertyMap["WideDynamicRangeLevel"].Reset(wideDynamicRange.Level);
                }
                else
                    ResetValues();
            }

            /// <summary>
            /// Mode must be set because it is unboxed to a non-nullable enum. The level is
            /// nullable.
            /// </summary>
            public void Save(WideDynamicRange wideDynamicRange, WideDynamicRangeOptions wideDynamicRangeOptions)
            {
                wideDynamicRange.Mode = (WideDynamicMode)PropertyMap["WideDynamicRangeMode"].Value;
                wideDynamicRange.Level = (float?)PropertyMap["WideDynamicRangeLevel"].Value;
            }
        }

        /// <summary>
        /// Null inputs propagate through ?. so each list still runs and resets. For example, with
        /// options present but options.Focus null, the focus choices and ranges reset while the
        /// other sections load normally.
        /// </summary>
        public void Load(ImagingConfiguration configuration, ImagingConfigurationOptions options)
        {
            ImagingProperties.Load(configuration, options);
            FocusProperties.Load(configuration?.Focus, options?.Focus);
            WhiteBalanceProperties.Load(configuration?.WhiteBalance, options?.WhiteBalance);
            BacklightCompensationProperties.Load(configuration?.BacklightCompensation, options?.BacklightCompensation);
            WideDynamicRangeProperties.Load(configuration?.WideDynamicRange, options?.WideDynamicRange);
            ExposureProperties.Load(configuration?.Exposure, options?.Exposure);
            IrCutoffProperties.Load(configuration, options);
        }

        /// <summary>
        /// Both arguments must be non-null, since options.Focus and the configuration setters
        /// dereference them. Each nested section is replaced with a new object whenever its options
        /// section exists, so only fields written by that list's Save are carried over. When an
        /// options section is null, the configuration's section is left untouched and edits to that
        /// list are not written.
        /// </summary>
        public void Save(ImagingConfiguration configuration, ImagingConfigurationOptions options)
        {
            ImagingProperties.Save(configuration, options);
            if (options.Focus != null)
            {
                configuration.Focus = new FocusConfiguration();
                FocusProperties.Save(configuration.Focus, options.Focus);
            }
            if (options.WhiteBalance != null)
            {
                configuration.WhiteBalance = new WhiteBalance();
                WhiteBalanceProperties.Save(configuration.WhiteBalance, options.WhiteBalance);
            }
            if (options.BacklightCompensation != null)
            {
                configuration.BacklightCompensation = new BacklightCompensation();
                BacklightCompensationProperties.Save(configuration.BacklightCompensation, options.BacklightCompensation);
            }
            if (options.WideDynamicRange != null)
            {
                configuration.WideDynamicRange = new WideDynamicRange();
                WideDynamicRangeProperties.Save(configuration.WideDynamicRange, options.WideDynamicRange);
            }
            if (options.Exposure != null)
            {
                configuration.Exposure = new Exposure();
                ExposureProperties.Save(configuration.Exposure, options.Exposure);
            }
            IrCutoffProperties.Save(configuration, options);
        }

        /// <summary>
        /// A lazy iterator: it reads each list's Properties only as the caller enumerates, in the
        /// fixed order Focus, Imaging, WhiteBalance, BacklightCompensation, WideDynamicRange,
        /// Exposure, IrCutoff.
        /// </summary>
        private IEnumerable<Property> GetProperties()
        {
            foreach (var property in FocusProperties.Properties)
                yield return property;
            foreach (var property in ImagingProperties.Properties)
                yield return property;
            foreach (var property in WhiteBalanceProperties.Properties)
                yield return property;
            foreach (var property in BacklightCompensationProperties.Properties)
                yield return property;
            foreach (var property in WideDynamicRangeProperties.Properties)
                yield return property;
            foreach (var property in ExposureProperties.Properties)
                yield return property;
            foreach (var property in IrCutoffProperties.Properties)
                yield return property;
        }

        /// <summary>
        /// Backing fields for ApplyCommand and ResetCommand. They are null until assigned through
        /// those properties.
        /// </summary>
        private ICommand _applyCommand, _resetCommand;
    }
}
