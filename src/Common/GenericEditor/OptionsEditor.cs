/*
 * Shows a modal dialog for editing grouped option values described by option metadata, and writes
 * the results into a nested dictionary keyed first by group name and then by property name.
 * EditOptions builds one properties page per group and seeds each property from the stored value
 * or the item's default. It then marks the page unchanged, so the seeding is not reported as an
 * edit. CreateProperty maps each item's type string to a yes/no lookup, a numeric lookup or range,
 * or a free-text or string lookup property. It returns null for other types, which are left out of
 * both the dialog and the write-back. The caller's dictionary is modified only after the dialog
 * returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    internal class OptionsEditor
    {
        /// <summary>
        /// Returns false and leaves values untouched when the dialog is not confirmed. Otherwise it
        /// fills values in place, adding a group dictionary where none existed and one entry for
        /// every item that produced a property.
        /// </summary>
        internal bool EditOptions(Options[] options, Dictionary<string, Dictionary<string, object>> values)
        {
            // check
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (values == null) throw new ArgumentNullException(nameof(values));

            // The list keeps the group order for the pages, and the dictionary finds each group's
            // page again during write-back. If two groups share a name, the later page replaces
            // the earlier one in the dictionary, but both pages stay in the list.
            var propertiesViewModelDictionary = new Dictionary<string, PropertiesViewModel>();
            var propertiesViewModelList = new List<PropertiesViewModel>();

            // create view models
            foreach (var optionsGroup in options)
            {
                var propertiesViewModel = new PropertiesViewModel();

                // find preset
                var valuesItem = values.GetValueOrDefault(optionsGroup.Name);

                // properties
                foreach (var optionsItem in optionsGroup.Items)
                {
                    var property = CreateProperty(optionsItem);
                    if (property != null)
                    {
                        propertiesViewModel.Properties.Add(property);

                        // initialize if preset exists on disk.
                        try
                        {
                            // A stored value takes precedence over Default. Any exception from the
                            // setter, such as one caused by a stored value of an unsuitable type,
                            // is swallowed, and that property is left without the preset.
                            property.Value = valuesItem?.GetValueOrDefault(property.Name) ?? optionsItem?.Default;
                        }
                        catch
                        {
                        }
                    }
                }

                propertiesViewModel.Init();
                propertiesViewModel.Caption = optionsGroup.Title;
                // Runs after the values are seeded so that they become the baseline, and the page
                // reports no change until the user edits it.
                propertiesViewModel.ResetChanges();

                propertiesViewModelList.Add(propertiesViewModel);

                propertiesViewModelDictionary[optionsGroup.Name] = propertiesViewModel;
            }

            var dialogView = new PropertyEditorDialogView
            {
                ViewModel = new PropertyEditorDialogViewModel
                {
                    Caption = Resources.OptionsEditor_Options,
                    IconBitmap = Images.icon_16_vca,
                    MultiPageViewModel = new PropertyEditorViewModel(Resources.OptionsEditor_Options, propertiesViewModelList)
                }
            };

            // Any result other than true, such as cancelling, returns before the write-back loop,
            // so values keeps its earlier contents.
            if (!(bool)DialogUtils.ShowDialogView(dialogView, null))
            {
                return false;
            }

            // apply values to values dictionary
            foreach (var optionsGroup in options)
            {
                var propertiesViewModel = propertiesViewModelDictionary[optionsGroup.Name];
                var valuesGroup = values.GetValueOrDefault(optionsGroup.Name);
                if (valuesGroup == null)
                {
                    valuesGroup = new Dictionary<string, object>();
                    values[optionsGroup.Name] = valuesGroup;
                }

                foreach (var optionsItem in optionsGroup.Items)
                {
                    // SingleOrDefault throws if two properties on one page share a name. It yields
                    // null for items whose type produced no property, so no value is written for
                    // them and any earlier stored value remains.
                    var property = propertiesViewModel.Properties
                        .SingleOrDefault(x => x.Name == optionsItem.Name);

                    if (property != null)
                    {
                        // Writes every supported item after OK, even if unchanged. For example, a
                        // group absent from values gains a dictionary holding each item's current
                        // value.
                        valuesGroup[property.Name] = property.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Picks the editor kind from item.Type, item.Values and the bounds; unknown types return
        /// null.
        /// </summary>
        private Property CreateProperty(Data.VideoAnalytics.Property item)
        {
            switch (item.Type)
            {
                case "boolean":
                    {
                        // Convert.ToBoolean maps a null Default to false and parses text such as
                        // "true".
                        var defaultValue = Convert.ToBoolean(item.Default);
                        // OfType silently drops entries that are not bools; the single-default
                        // list is used only when Values is null.
                        var lookup = (IEnumerable<bool>)item.Values?.OfType<bool>() ?? new[] { defaultValue };
                        var property = new LookupProperty<bool>(defaultValue)
                        {
                            Name = item.Name,
                            Caption = item.Title ?? item.Name,
                            Description = item.Description,
                            Formatter = Garvanex.Shell.Globals.Formatters.YesNoFormatter,
                        };
                        property.LookupSource.Reset(lookup);
                        property.IsInitialized = true;
                        property.IsApplicable = true;
                        property.IsEditable = true;
                        property.IsVisible = true;
                        return property;
                    }

                case "int64":
                    {
                        if (item.Values != null)
                        {
                            // Cast requires every entry to be a boxed long, so an entry such as a
                            // boxed int throws InvalidCastException when the sequence is
                            // enumerated.
                            var defaultValue = Convert.ToInt64(item.Default);
                            var lookup = (IEnumerable<long>)item.Values?.Cast<long>() ?? new[] { defaultValue };
                            var property = new LookupProperty<long>(defaultValue)
                            {
                                Name = item.Name,
                                Caption = item.Title ?? item.Name,
                                Description = item.Description,
                            };
                            property.LookupSource.Reset(lookup);
                            property.IsInitialized = true;
                            property.IsApplicable = true;
                            property.IsEditable = true;
                            property.IsVisible = true;
                            return property;
                        }

                        // Without a Values list, the number is edited as a range. Convert.ToInt64
                        // turns a null Default, Min or Max into 0.
                        var value = Convert.ToInt64(item.Default);
                        var min = Convert.ToInt64(item.Min);
                        var max = Convert.ToInt64(item.Max);
                        return new RangeProperty<long>(value)
                        {
                            Name = item.Name,
                            Caption = item.Title ?? item.Name,
                            Description = item.Description,
                            Min = min,
                            Max = max,
                            IsInitialized = true,
                            IsApplicable = true,
                            IsEditable = true,
                            IsVisible = true,
                        };
                    }

                case "string":
                    {
                        // With no Values list, the string is free text with an empty default.
                        if (item.Values == null)
                        {
                            return new Property("")
                            {
                                Name = item.Name,
                                Caption = item.Title ?? item.Name,
                                Description = item.Description,
                                IsInitialized = true,
                                IsApplicable = true,
                                IsEditable = true,
                                IsVisible = true,
                            };
                        }


                        if (item.Values != null)
                        {
                            // Convert.ToString turns a null Default into an empty string.
                            var defaultValue = Convert.ToString(item.Default);
                            var lookup = (IEnumerable<string>)item.Values?.Cast<string>() ?? new[] { defaultValue };
                            var property = new LookupProperty<string>(defaultValue)
                            {
                                Name = item.Name,
                                Caption = item.Title ?? item.Name,
                                Description = item.Description,
                            };
                            property.LookupSource.Reset(lookup);
                            property.IsInitialized = true;
                            property.IsApplicable = true;
                            property.IsEditable = true;
                            property.IsVisible = true;
                            return property;
                        }

                        break;
                    }
            }

            // Reached for any type other than boolean, int64 or string; the caller skips null
            // results.
            return null;
        }
    }
}
