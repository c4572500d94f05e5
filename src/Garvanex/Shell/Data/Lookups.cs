/*
 * Builds the value and display-text pairs that the shell's choice lists use. Each field is a
 * readonly list filled once per instance. Most lists come from localized resource strings in field
 * initializers. The mail security and motion detection lists are built in the constructor through
 * formatters. Each entry keeps the enum or bool value next to its text, so a selection maps
 * straight back to a value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Data
{
    public class Lookups
    {
        /// <summary>
        /// Filled in the constructor, because its SSL and TLS labels need the formatter passed in.
        /// </summary>
        public readonly IList<ILookupEntry<MailServerSecurityMode>> MailServerSecurityModes;

        /// <summary>
        /// On/off choice backed by true and false, labelled with the localized On and Off strings.
        /// </summary>
        public readonly IList<ILookupEntry> BoolOnOffLookup = new List<ILookupEntry>
        {
            new LookupEntry<bool>(true, Garvanex.Shell.Properties.Resources.STRING_ON),
            new LookupEntry<bool>(false, Garvanex.Shell.Properties.Resources.STRING_OFF)
        };

        /// <summary>
        /// Filled in the constructor. Each label comes from the global motion detection formatter,
        /// not from the collection passed in.
        /// </summary>
        public readonly IList<ILookupEntry<MotionDetectorModes>> MotionDetectionModeLookup;

        /// <summary>
        /// Each entry has a short text and a longer description for the two ways a paused rule can
        /// handle a new action.
        /// </summary>
        public readonly IList<ILookupEntryWithDescription> EventActionRulePauseModes =
            new List<ILookupEntryWithDescription>
            {
                new LookupEntryWithDescription<EventActionRulePauseMode>(EventActionRulePauseMode.CreateSeparateAction,
                    Garvanex.Shell.Properties.Resources.Lookups_EventActionRulePauseMode_CreateSeparateAction_Text,
                    Garvanex.Shell.Properties.Resources.Lookups_EventActionRulePauseMode_CreateSeparateAction_Description),
                new LookupEntryWithDescription<EventActionRulePauseMode>(
                    EventActionRulePauseMode.ExtendPostponedActionPauseTime,
                    Garvanex.Shell.Properties.Resources.Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Text,
                    Garvanex.Shell.Properties.Resources.Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Description)
            };

        /// <summary>
        /// Window modes offered for a started program, in the order hidden, minimized, normal.
        /// </summary>
        public readonly IList<ILookupEntry> RunProgramWindowModes = new List<ILookupEntry>
        {
            new LookupEntry<RunProgramWindowMode>(RunProgramWindowMode.Hidden,
                Garvanex.Shell.Properties.Resources.Lookups_RunProgramWindowMode_Hidden),
            new LookupEntry<RunProgramWindowMode>(RunProgramWindowMode.Minimized,
                Garvanex.Shell.Properties.Resources.Lookups_RunProgramWindowMode_Minimized),
            new LookupEntry<RunProgramWindowMode>(RunProgramWindowMode.Normal,
                Garvanex.Shell.Properties.Resources.Lookups_RunProgramWindowMode_Normal)
        };

        /// <summary>
        /// Full or selective server synchronization, each with a localized label.
        /// </summary>
        public readonly IList<ILookupEntry<ServerSyncMode>> ServerSynchronizationModes =
            new List<ILookupEntry<ServerSyncMode>>
            {
                new LookupEntry<ServerSyncMode>(ServerSyncMode.Full, Garvanex.Shell.Properties.Resources.Lookups_ServerSyncMode_Full),
                new LookupEntry<ServerSyncMode>(ServerSyncMode.Selective,
                    Garvanex.Shell.Properties.Resources.Lookups_ServerSyncMode_Selective)
            };

        /// <summary>
        /// One entry per DayOfWeek value, in enum order from Sunday to Saturday. Names use the
        /// current UI culture when the instance is built, so a later culture change does not affect
        /// them.
        /// </summary>
        public readonly IList<ILookupEntry> WeekDayLookup =
            new List<ILookupEntry>((from DayOfWeek x in Enum.GetValues(typeof(DayOfWeek))
                select new LookupEntry<DayOfWeek>(x, CultureInfo.CurrentUICulture.DateTimeFormat.GetDayName(x))));

        /// <summary>
        /// The formatter collection supplies only the enum display names for the SSL and TLS
        /// entries.
        /// </summary>
        public Lookups(FormatterCollection formatterCollection)
        {
            // None takes a resource string, while SSL and TLS take their display names from the
            // enum formatter.
            MailServerSecurityModes = new List<ILookupEntry<MailServerSecurityMode>>
            {
                new LookupEntry<MailServerSecurityMode>(MailServerSecurityMode.None,
                    Garvanex.Shell.Properties.Resources.Lookups_MailServerSecurityModes_None),
                new LookupEntry<MailServerSecurityMode>(MailServerSecurityMode.SSL,
                    Csc.Infrastructure.Utililities.Conversion.FormatWith(MailServerSecurityMode.SSL,
                        formatterCollection.EnumDisplayNameFormatter)),
                new LookupEntry<MailServerSecurityMode>(MailServerSecurityMode.TLS,
                    Csc.Infrastructure.Utililities.Conversion.FormatWith(MailServerSecurityMode.TLS,
                        formatterCollection.EnumDisplayNameFormatter))
            };

            // Lists all four motion detector modes in a fixed order, each labelled by the global
            // formatter.
            MotionDetectionModeLookup = new List<ILookupEntry<MotionDetectorModes>>
            {
                new LookupEntry<MotionDetectorModes>(MotionDetectorModes.Off,
                    Csc.Infrastructure.Utililities.Conversion.FormatWith(MotionDetectorModes.Off, Globals.Formatters.MotionDetectionModeFormatter)),
                new LookupEntry<MotionDetectorModes>(MotionDetectorModes.Hotspots,
                    Csc.Infrastructure.Utililities.Conversion.FormatWith(MotionDetectorModes.Hotspots, Globals.Formatters.MotionDetectionModeFormatter)),
                new LookupEntry<MotionDetectorModes>(MotionDetectorModes.Grid,
                    Csc.Infrastructure.Utililities.Conversion.FormatWith(MotionDetectorModes.Grid, Globals.Formatters.MotionDetectionModeFormatter)),
                new LookupEntry<MotionDetectorModes>(MotionDetectorModes.HotspotsAdvance,
                    Csc.Infrastructure.Utililities.Conversion.FormatWith(MotionDetectorModes.HotspotsAdvance, Globals.Formatters.MotionDetectionModeFormatter))
            };
        }
    }
}
