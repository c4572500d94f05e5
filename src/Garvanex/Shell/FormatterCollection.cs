/*
 * Gathers the formatters the shell uses to turn raw values into display text: ids, time spans,
 * sizes, enum values, booleans, byte counts and dates. Most are DelegateFormatter instances
 * wrapping private static delegates that take a format string and an argument and return a string.
 * The id-based delegates turn the argument into an int through GetId and look the object up in
 * Globals.CurrentSession.DataReader caches, so a current session must exist when they run. Field
 * initializers create most formatters, and the constructor creates the rest. The list and
 * folder-relation delegates call other delegates or the formatters reached through
 * Globals.Formatters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CentralServer;
using Csc.Data;
using Csc.Data.AuditRecords;
using Csc.Data.Formatters;
using Csc.Infrastructure.Settings;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Audit;

namespace Garvanex.Shell
{
    /// <summary>
    /// Fixed formatters wit no parameters.
    /// </summary>
    public class FormatterCollection : IFormatterCollection
    {
        /// <summary>
        /// Double quotes are stripped because the abbreviation is placed inside a quoted literal in
        /// the custom TimeSpan formats. A quote left in the abbreviation would end that literal
        /// early.
        /// </summary>
        public static readonly string TimeSpanFormatDayAbbreviation = Resources.TimeSpanFormatDayAbbreviation.Replace("\"", "");

        public static readonly string ResourceDisplayNameFormatterDefault = Resources.None;

        public static readonly string ResourceDisplayNameFormatterMissing = Resources.ResourceDisplayNameFormatter_Missing;

        public static readonly string FormatterCollectionResolutionFormatterDelegateFormat = Resources.FormatterCollection_ResolutionFormatterDelegate_Format;

        public static readonly string ServerStorageDefault = Csc.Data.Properties.Resources.ServerStorage_Default;
        public static readonly string DisplayNameUnknownServerStorage = Resources.DisplayName_Unknown_ServerStorage;

        public static readonly string DeviceModelDisplayNameFormatterMissing = Resources.DeviceModelisplayNameFormatter_Missing;

        /// <summary>
        /// A custom TimeSpan format: whole days, the quoted abbreviation, then hours, minutes and
        /// seconds with escaped colons. For example, 1 day 2:03:04 gives "1", the abbreviation,
        /// then "02:03:04". Custom TimeSpan formats print no sign, so the delegates add "-"
        /// themselves.
        /// </summary>
        public static readonly string TimeSpanDefaultFormat = $"d\"{TimeSpanFormatDayAbbreviation}\"hh\\:mm\\:ss";

        /* General time (hour, minute, second), that is used in UI workspaces,
         * is always small unit = "seconds", so we don't need fractional seconds. */
        public static readonly string TimeSpanHourMinuteSecondFormat = "hh\\:mm\\:ss";

        public IFormatter BitPerSecondFormatter { get; }

        public IFormatter BytesPerSecondFormatter { get; }

        /// <summary>
        /// Assigned in the constructor because it wraps EnumDisplayNameFormatter, which is created
        /// there.
        /// </summary>
        public readonly ListFormatter EnumListDisplayNameFormatter;

        /// <summary>
        /// Created in the constructor rather than inline because its delegate is an instance
        /// method, and a field initializer cannot refer to instance members.
        /// </summary>
        public readonly DelegateFormatter ServerToUiDoubleDateTimeFormatter;

        public readonly Csc.Data.AuditRecords.IFormatterHelper AuditRecordFormatterHelper = ShellAuditFormatterHelper.Default;

        public readonly DelegateFormatter CsIdFormatter = new DelegateFormatter(CsIdFormatterDelegate);

        public readonly DelegateFormatter CsObjectFormatter = new DelegateFormatter(CsObjectFormatterDelegate);

        public readonly DelegateFormatter CsObjectHtmlFormatter = new DelegateFormatter(CsObjectHtmlFormatterDelegate);

        public readonly CsObjectTypeFormatter CsObjectTypeFormatter = new CsObjectTypeFormatter();

        public readonly DayFormatter DayFormatter = new DayFormatter();

        public readonly IFormatter MotionDetectionModeFormatter = new MotionDetectionModeFormatterImpl();

        public readonly DelegateFormatter DeviceModelDisplayNameFormatter = new DelegateFormatter(DeviceModelDisplayNameFormatterDelegate);

        public readonly DisplayIndexFormatter DisplayIndexFormatter = new DisplayIndexFormatter();

        /// <summary>
        /// Prints one decimal place, so 24.976 becomes "25.0".
        /// </summary>
        public readonly UniversalFormatter FpsFormatter = new UniversalFormatter("{0:0.0}");

        public readonly GenericFormatter GenericFormatter = new GenericFormatter();

        /// <summary>
        /// Wraps the value in parentheses, so 42 becomes "(42)".
        /// </summary>
        public readonly UniversalFormatter IdFormatter = new UniversalFormatter("({0})");

        public readonly IFormatter MillisecondsTimespanFormatter = new DelegateFormatter(TimeSpanFormatterDelegateMs)
        {
            Name = "MillisecondsTimespanFormatter"
        };

        public readonly IFormatter MinutesTimespanFormatter = new DelegateFormatter(TimeSpanFormatterDelegateMinutes)
        {
            Name = "MinutesTimespanFormatter"
        };

        /// <summary>
        /// The P specifier multiplies by 100 and adds the culture's percent symbol, so 0.1234 shows
        /// as 12.34. PercentFormatter below keeps one decimal place instead.
        /// </summary>
        public readonly UniversalFormatter Percent2Formatter = new UniversalFormatter("{0:P2}");

        public readonly UniversalFormatter PercentFormatter = new UniversalFormatter("{0:P1}");

        public readonly PortFormatter PortFormatter = new PortFormatter();

        public readonly DelegateFormatter ResolutionFormatter = new DelegateFormatter(ResolutionFormatterDelegate);

        public readonly DelegateFormatter ResourceDisplayNameFormatter = new DelegateFormatter(ResourceDisplayNameFormatterDelegate);

        public readonly DelegateFormatter ResourceDisplayNameListFormatter = new DelegateFormatter(ResourceDisplayNameListFormatterDelegate);

        public readonly DelegateFormatter ResourceDisplayNameListHtmlFormatter = new DelegateFormatter(ResourceDisplayNameListFormatterHtmlDelegate);

        public readonly DelegateFormatter ResourceDisplayNameNoIdFormatter = new DelegateFormatter(ResourceDisplayNameNoIdFormatterDelegate);

        public readonly DelegateFormatter ResourceFolderRelationsFormatter = new DelegateFormatter(ResourceFolderRelationsFormatterDelegate);

        public readonly DelegateFormatter ResourceFolderRelationsHtmlFormatter = new DelegateFormatter(ResourceFolderRelationsHtmlFormatterDelegate);

        public readonly DelegateFormatter ResourceFormatter = new DelegateFormatter(ResourceFormatterDelegate);

        public readonly DelegateFormatter ResourceHtmlDisplayNameFormatter = new DelegateFormatter(ResourceHtmlDisplayNameFormatterDelegate);

        public readonly DelegateFormatter ResourceHtmlFormatter = new DelegateFormatter(ResourceHtmlFormatterDelegate);

        public readonly DelegateFormatter ResourceHtmlImageTypeFormatter = new DelegateFormatter(ResourceHtmlImageTypeFormatterDelegate);

        public readonly DelegateFormatter ResourceTitleFormatter = new DelegateFormatter(ResourceTitleFormatterDelegate);

        public readonly IFormatter ResultFormatterHex = new ResultFormatterHex();

        public readonly DelegateFormatter ServerStorageDisplayNameFormatter = new DelegateFormatter(ServerStorageDisplayNameFormatterDelegate);

        public readonly UniversalDateTimeFormatter ShortDateFormatter = new UniversalDateTimeFormatter("{0:d}");

        public readonly UniversalDateTimeFormatter ShortTimeFormatter = new UniversalDateTimeFormatter("{0:t}");

        public readonly IFormatter TimespanFormatter = new DelegateFormatter(TimeSpanFormatterDelegate)
        {
            Name = "TimespanFormatter"
        };

        public readonly WeekDayFormatter WeekDayFormatter = new WeekDayFormatter();

        public FormatterCollection()
        {
            EnumDisplayNameFormatter = new EnumDisplayNameFormatter();
            EnumListDisplayNameFormatter = new ListFormatter(EnumDisplayNameFormatter);
            ImageTypeToHtmlStringFormatter = new ImageTypeToHtmlStringFormatter();
            EnabledDisabledFormatter = new BoolFormatter(Resources.EnabledDisabledFormatter_Format_enabled, Resources.EnabledDisabledFormatter_Format_disabled);
            YesNoFormatter = new BoolFormatter(Resources.YesNoFormatter_Format_yes, Resources.YesNoFormatter_Format_no);
            GeneralDateTimeFormatter = new UniversalDateTimeFormatter("{0:G}");
            HexFormatter = new HexFormatter();
            ResultFormatter = new ResultFormatter();
            HtmlToPlainTextFormatter = new HtmlToPlainTextFormatter();
            ColorToHtmlStringFormatter = new ColorToHtmlStringFormatter();
            BinaryBytesFormatter = BytesFormatter.CreateBinaryByteFormatter();
            BytesPerSecondFormatter = BytesFormatter.CreateDecimalBytePerSecondFormatter();
            BitPerSecondFormatter = BytesFormatter.CreateDecimalBitPerSecondFormatter();
            // Its delegate reads GeneralDateTimeFormatter at call time, which has already been set
            // above.
            ServerToUiDoubleDateTimeFormatter = new DelegateFormatter(ServerToUiDoubleDateTimeFormatterDelegate);
            Default = new DefaultFormatter();
        }

        public IFormatter ResultFormatter { get; }

        public IFormatter HtmlToPlainTextFormatter { get; }

        public IFormatter EnabledDisabledFormatter { get; }

        public IFormatter YesNoFormatter { get; }

        public IFormatter ImageTypeToHtmlStringFormatter { get; }

        public IFormatter ColorToHtmlStringFormatter { get; }

        public IFormatter EnumDisplayNameFormatter { get; }

        public IFormatter GeneralDateTimeFormatter { get; }

        public IFormatter HexFormatter { get; }

        public IFormatter BinaryBytesFormatter { get; }

        public IFormatter Default { get; }

        /// <summary>
        /// Gets the icon image type of the resource with the specified id.
        /// </summary>
        /// <param name="resourceId">The resource Id. </param>
        public static ImageType GetResourceImageType(int resourceId)
        {
            // Resolves the image type from the current session's cache, so it needs an active
            // session.
            return CsObjectHelpers.GetResourceImageType(resourceId, Globals.CurrentSession.DataReader.Cache);
        }

        /// <summary>
        /// Accepts only a CsId and returns null for anything else, including null. The format
        /// string is ignored, and a null display string becomes "".
        /// </summary>
        private static string CsIdFormatterDelegate(string format, object arg)
        {
            CsId csId;
            if (arg is CsId)
            {
                csId = (CsId)arg;
            }
            else
            {
                return null;
            }
            var returnValue = CsObjectHelpers.GetDisplayString(csId.Id, csId.ObjectType, Globals.CurrentSession.DataReader.Cache, false);
            return returnValue ?? "";
        }

        /// <summary>
        /// the formatter delegates need to use an explicit null check for args, because
        /// otherwise a default(int) id value of 0 will be triggered as valid. </summary>
        private static string CsObjectFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            // An argument GetId cannot convert becomes id 0.
            var objectId = GetId(arg).GetValueOrDefault();
            CSObjectTypes objectType;
            // The format string must name a CSObjectTypes member; Enum.TryParse also accepts a
            // numeric string. A null or unparsable format gives the id combined with the missing
            // text instead of a lookup.
            if (!Enum.TryParse(format, out objectType))
            {
                return CsObjectHelpers.ComposeTitleWithId(objectId, ResourceDisplayNameFormatterMissing);
            }

            var returnValue = CsObjectHelpers.GetDisplayString(objectId, objectType, Globals.CurrentSession.DataReader.Cache, false);
            return returnValue ?? "";
        }

        /// <summary>
        /// Follows the same path as CsObjectFormatterDelegate and differs only in the extra flags
        /// passed to GetDisplayString.
        /// </summary>
        private static string CsObjectHtmlFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var objectId = GetId(arg).GetValueOrDefault();
            CSObjectTypes objectType;
            if (!Enum.TryParse(format, out objectType))
            {
                return CsObjectHelpers.ComposeTitleWithId(objectId, ResourceDisplayNameFormatterMissing);
            }

            // Use the predefined display string for the cached resource.
            var returnValue = CsObjectHelpers.GetDisplayString(objectId, objectType, Globals.CurrentSession.DataReader.Cache, true, true);
            return returnValue ?? "";
        }

        private static string DeviceModelDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var objectId = GetId(arg).GetValueOrDefault();
            // Hands the DeviceModelWrapper cache entry for the id to GetDisplayTitle, together
            // with the none text and the missing text.
            return CsObjectHelpers.GetDisplayTitle(Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>()
                .GetValueOrDefault(objectId), objectId, ResourceDisplayNameFormatterDefault,
                    DeviceModelDisplayNameFormatterMissing);
        }

        /// <summary>
        /// Most (not all) formatters will use this method to access the arguments to be formatted. The purpose is just so we only need one typecast in one place. </summary>
        private static int? GetId(object arg)
        {
            // An int takes the direct unboxing path. Other IConvertible values go through ToInt32
            // with a null provider, which means the current culture. For example, "42" gives 42
            // and 3.7 rounds to 4. A non-numeric string or an out-of-range value throws, and the
            // catch returns null. Callers use GetValueOrDefault, which turns that null into id 0.
            if (arg is int)
            {
                return (int)arg;
            }

            if (!(arg is IConvertible convertible))
            {
                return null;
            }

            try
            {
                return convertible.ToInt32(null);
            }
            catch
            {
                return null;
            }
        }

        private static string ResolutionFormatterDelegate(string format, object arg)
        {
            // Any non-Size argument, or Size.Empty, gives an empty string rather than null.
            if (!(arg is Size) || ((Size)arg).IsEmpty)
            {
                return string.Empty;
            }

            // Width and Height are passed as arguments 0 and 1 to the resource format string.
            return string.Format(FormatterCollectionResolutionFormatterDelegateFormat, ((Size)arg).Width, ((Size)arg).Height);
        }

        private static string ResourceDisplayNameFormatterDelegate(string format, object arg)
        {
            // The explicit null check stops a null argument from reaching the id-0 lookup.
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            return CsObjectHelpers.GetResourceDisplayString(resourceId, Globals.CurrentSession.DataReader.Cache);
        }

        /// <summary>Returns a string that is a comma delimited list of resource display string identifiers.</summary>
        /// <param name="format">The string format to use in the join operation.</param>
        /// <param name="arg">The list of resource identifiers to format.</param>
        /// <returns>The resulting formatted string.</returns>
        private static string ResourceDisplayNameListFormatterDelegate(string format, object arg)
        {
            if (!(arg is IEnumerable<int> identifierList))
            {
                return null;
            }
            // A null format falls back to ", ". Each id is formatted on its own, and null results
            // are dropped rather than joined. For example, ids 3 and 7 give their two display
            // strings separated by ", ", and an empty list gives "". The argument must be an
            // IEnumerable<int>; an int array or List<int> qualifies, and a sequence of long
            // returns null.
            return string.Join(format ?? ", ", identifierList.Select(x => ResourceDisplayNameFormatterDelegate(null, x)).Where(x => x != null));
        }

        /// <summary>Returns a string that is a comma delimited list of resource display string HTML identifiers.</summary>
        /// <param name="format">The string format to use in the join operation.</param>
        /// <param name="arg">The list of resource identifiers to format.</param>
        /// <returns>The resulting formatted string.</returns>
        private static string ResourceDisplayNameListFormatterHtmlDelegate(string format, object arg)
        {
            if (!(arg is IEnumerable<int> identifierList))
            {
                return null;
            }
            // Uses the HTML display-name delegate for each id, with the same separator and null
            // filtering as the plain list.
            return string.Join(format ?? ", ", identifierList.Select(x => ResourceHtmlDisplayNameFormatterDelegate(null, x)).Where(x => x != null));
        }

        private static string ResourceDisplayNameNoIdFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            // Id 0, which is also what an unconvertible argument becomes, shows the none text
            // instead of being looked up.
            if (resourceId == 0) return ResourceDisplayNameFormatterDefault;
            // A cache hit gives the bare title with no id attached. A miss gives the missing text.
            if (Globals.CurrentSession.DataReader.Cache.Resource.TryGetItem(resourceId, out var resource))
            {
                return resource.Title;
            }
            return ResourceDisplayNameFormatterMissing;
        }

        private static string ResourceFolderRelationsFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            // Id 0 yields null here rather than the none text.
            if (resourceId == 0) return null;
            // Folder relations come from the Remote database lookup data and are keyed by resource
            // id.
            var cacheLookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.Remote);
            var resourceFolderRelationLookupByResourceId = cacheLookupData.GetResourceFolderRelationsByResourceIdLookup();
            
            if (resourceFolderRelationLookupByResourceId == null)
            {
                return null;
            }
            // The related folder ids are passed to the global collection's list formatter, not
            // this instance's, so each folder shows by its resource display name.
            return resourceFolderRelationLookupByResourceId[resourceId].Select(x => x.FolderId).FormatWith(Globals.Formatters.ResourceDisplayNameListFormatter);
        }

        private static string ResourceFolderRelationsHtmlFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            if (resourceId == 0) return null;

            var cacheLookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.Remote);
            var resourceFolderRelationLookupByResourceId = cacheLookupData.GetResourceFolderRelationsByResourceIdLookup();
            

            if (resourceFolderRelationLookupByResourceId == null)
            {
                return null;
            }
            // Same path as the plain variant, but the folder ids are joined by the global HTML
            // list formatter.
            return resourceFolderRelationLookupByResourceId[resourceId].Select(x => x.FolderId).FormatWith(Globals.Formatters.ResourceDisplayNameListHtmlFormatter);
        }

        private static string ResourceFormatterDelegate(string format, object arg)
        {
            // Takes a resource object rather than an id. Anything that is not an IResource,
            // including null, gives null.
            var resource = arg as IResource;
            if (resource == null) return null;
            return CsObjectHelpers.GetDisplayTitle(resource, resource.Id, ResourceDisplayNameFormatterDefault, ResourceDisplayNameFormatterMissing);
        }

        private static string ResourceHtmlDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            // This is the per-id step of the HTML list delegate. It differs from
            // ResourceDisplayNameFormatterDelegate only by the extra true flag.
            return CsObjectHelpers.GetResourceDisplayString(resourceId, Globals.CurrentSession.DataReader.Cache, true);
        }

        private static string ResourceHtmlFormatterDelegate(string format, object arg)
        {
            var resource = arg as IResource;
            if (resource == null) return null;
            return CsObjectHelpers.GetDisplayString(resource, true, true);
        }

        private static string ResourceHtmlImageTypeFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            return CsObjectHelpers.GetResourceImageDisplayString(resourceId, Globals.CurrentSession.DataReader.Cache);
        }

        private static string ResourceTitleFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var resourceId = GetId(arg).GetValueOrDefault();
            // Like the no-id formatter, id 0 shows the none text and a cache miss shows the
            // missing text. The lookup goes through the cache's type-keyed TryGetItem, and the
            // item is then cast to Resource.
            if (resourceId == 0) return ResourceDisplayNameFormatterDefault;
            object resourceObj;
            if (!Globals.CurrentSession.DataReader.Cache.TryGetItem(typeof(Resource), resourceId, out resourceObj))
            {
                return ResourceDisplayNameFormatterMissing;
            }
            return ((Resource)resourceObj).Title;
        }

        private static string ServerStorageDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null) return null;
            var serverStorageId = GetId(arg).GetValueOrDefault();
            // Reads the item from the Remote database cache. The fallbacks are the storage default
            // text from the data library's resources and the unknown-storage text.
            return CsObjectHelpers.GetDisplayTitle(Globals.CurrentSession.DataReader.GetCachedItem<ServerStorage>(serverStorageId, DatabaseType.Remote),
                serverStorageId, ServerStorageDefault, DisplayNameUnknownServerStorage);
        }

        /// <summary>
        /// An instance method because it reads GeneralDateTimeFormatter. The type test is exact, so
        /// a boxed float or int returns null.
        /// </summary>
        private string ServerToUiDoubleDateTimeFormatterDelegate(string format, object arg)
        {
            if (!(arg is double))
            {
                return null;
            }
            var value = (double)arg;
            // The double is turned into a date, shifted from server time to UI time, then printed
            // with the "G" general date-time format.
            var time = value.DoubleToDate().FromServerToUiTime().FormatWith(GeneralDateTimeFormatter);
            return time;
        }

        private static string TimeSpanFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }
            TimeSpan value;
            if (arg is TimeSpan)
            {
                value = (TimeSpan)arg;
            }
            else
            {
                // A non-TimeSpan value is not rejected; it is printed with its own ToString.
                return arg.ToString();
            }
            var returnedString = "";
            // A nonzero day count picks the day format; otherwise hours, minutes and seconds are
            // shown. Since Days carries the sign, both positive and negative spans of a day or
            // more take the first branch. For example, minus 1 hour 30 minutes gives "-01:30:00",
            // and 23:59:59 stays without days.
            if (value.Days != 0)
            {
                returnedString += (value < TimeSpan.Zero ? "-" : "") + value.ToString(TimeSpanDefaultFormat);
            }
            else
            {
                returnedString += (value < TimeSpan.Zero ? "-" : "") + value.ToString(TimeSpanHourMinuteSecondFormat);
            }
            return returnedString;
        }

        /// <summary>Formatter for a timespan at the minutes level.</summary>
        /// <param name="format">Format string.</param>
        /// <param name="arg">Formatter argument.</param>
        /// <returns>Formatted timespan string.</returns>
        private static string TimeSpanFormatterDelegateMinutes(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }
            TimeSpan value;
            if (arg is TimeSpan)
            {
                value = (TimeSpan)arg;
            }
            else
            {
                return arg.ToString();
            }
            var returnedString = "";
            if (value.Days != 0)
            {
                // Drops seconds; the mm component is truncated, so 90 seconds shows as "00:01".
                returnedString += (value < TimeSpan.Zero ? "-" : "") + value.ToString($"d\"{TimeSpanFormatDayAbbreviation}\"hh\\:mm");
            }
            else
            {
                returnedString += (value < TimeSpan.Zero ? "-" : "") + value.ToString("hh\\:mm");
            }
            return returnedString;
        }

        /// <summary>Formatter for a timespan value.</summary>
        /// <param name="format">Format string.</param>
        /// <param name="arg">The argument to format.</param>
        /// <returns>Formatted timespan string.</returns>
        private static string TimeSpanFormatterDelegateMs(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }
            TimeSpan value;
            if (arg is TimeSpan)
            {
                value = (TimeSpan)arg;
            }
            else
            {
                return arg.ToString();
            }
            var returnedString = "";
            if (value.Days != 0)
            {
                returnedString += (value < TimeSpan.Zero ? "-" : "") +
                value.ToString($"d\"{TimeSpanFormatDayAbbreviation}\"hh\\:mm\\:ss\\.fff");
            }
            else
            {
                // Adds milliseconds with three digits, so 1.5 seconds shows as "00:00:01.500".
                returnedString += (value < TimeSpan.Zero ? "-" : "") + value.ToString("hh\\:mm\\:ss\\.fff");
            }
            return returnedString;
        }

        /// <summary>
        /// Maps motion detector modes to localized text through a shared static dictionary. A null
        /// mode gives null. A value with no dictionary entry, such as an undefined number, falls
        /// back to its enum ToString.
        /// </summary>
        private class MotionDetectionModeFormatterImpl : DelegateFormatter<MotionDetectorModes?>
        {
            private static readonly IDictionary<MotionDetectorModes, string> Values = new Dictionary<MotionDetectorModes, string>
            {
                { MotionDetectorModes.Disabled, Resources.Lookups_MotionDetectionModes_Disabled },
                { MotionDetectorModes.HardwareMotionDetection, Resources.Lookups_MotionDetectionModes_Hardware },
                { MotionDetectorModes.SoftwareMotionDetectionAdaptive, Resources.Lookups_MotionDetectionModes_SoftwareHA },
                { MotionDetectorModes.SoftwareMotionDetectionPerformance, Resources.Lookups_MotionDetectionModes_SoftwareHP }
            };

            public MotionDetectionModeFormatterImpl()
                : base(FormatFunc)
            {
            }

            private static string FormatFunc(MotionDetectorModes? motionDetectorModes)
            {
                if (motionDetectorModes == null)
                {
                    return null;
                }

                string withMode;
                if (!Values.TryGetValue(motionDetectorModes.Value, out withMode))
                {
                    return motionDetectorModes.Value.ToString();
                }

                return withMode;
            }
        }
    }
}
