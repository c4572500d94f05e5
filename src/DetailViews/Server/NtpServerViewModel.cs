/*
 * Edits a server's time synchronisation settings: the source mode, the NTP host, and the update
 * interval shown as a count plus a unit of days, hours or minutes. Load copies these from a clone
 * of the given Server and rebuilds the list of selectable modes to suit the kind of server. Save
 * writes the values back into the Server passed in, converting the count and unit to seconds. The
 * validation rules check the interval and the host only in the modes where each one applies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Server = CentralServer.Server;

    public class NtpServerViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public readonly List<IntervalUnit> IntervalUnits;
        private Server.ConfigMode _configMode;
        private int _interval;

        private IntervalUnit _intervalUnit;
        private string _ntpServer;
        private Server _resource;

        public NtpServerViewModel()
        {
            IntervalUnits = new List<IntervalUnit> {
                                                       IntervalUnit.Days,
                                                       IntervalUnit.Hours,
                                                       IntervalUnit.Minutes
                                                   };
            // A blank Server is held until Load replaces it, so IsCentral can be read before any
            // load.
            _resource = new Server();

            ConfigModes = new BindingList<Server.ConfigMode>();

            #region Validation Rules
            AddValidationRule(() => Interval, () => this, x =>
            {
                // In CS mode the interval is not validated, so any count and unit pass.
                if (ConfigMode == Server.ConfigMode.CS)
                {
                    return true;
                }
                // In other modes the interval must convert to a value between 30 and 31622400
                // seconds. A setting that yields 29 seconds, or 31622401 seconds, fails.
                int intervalInSeconds = IntervalUnitHelpers.GetIntervalSeconds(_interval, _intervalUnit);
                if (intervalInSeconds < 30)
                {
                    return false;
                }

                if (intervalInSeconds > 31622400)
                {
                    return false;
                }
                return true;
            }, x => string.Format(Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

            // The host is checked only in Manual mode, and a null host is tested as an empty
            // string.
            AddValidationRule(() => NtpServer, () => this, x => x.ConfigMode != Server.ConfigMode.Manual || Csc.Infrastructure.Validation.ValidationHelpers.IsValidHostName(x.NtpServer ?? ""), x => string.Format(Properties.Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat));
            #endregion
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int Interval
        {
            get { return _interval; }
            set { SetField2(ref _interval, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public IntervalUnit IntervalUnit
        {
            get { return _intervalUnit; }
            set { SetField2(ref _intervalUnit, value); }
        }

        [NotifyPropertyChanged(false)]
        public bool IsCentral
        {
            // Returns false whenever no resource is held.
            get { return _resource != null && _resource.IsCentral();}
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public Server.ConfigMode ConfigMode
        {
            get => _configMode;
            set => SetField2(ref _configMode, value);
        }

        public BindingList<Server.ConfigMode> ConfigModes { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string NtpServer
        {
            get { return _ntpServer; }
            set { SetField2(ref _ntpServer, value); }
        }
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (Server)((ICloneable)resource).Clone();
            ConfigMode = _resource.NtpServerMode;
            NtpServer = _resource.NtpServer;
            // ensure configMode list is correct for central/nvr
            using (ConfigModes.SuspendListChangedEvents(true))
            {
                ConfigModes.Clear();
                // Central servers offer CS and Manual, while other servers also offer Internet.
                if (_resource.IsCentral())
                {
                    ConfigModes.Add(Server.ConfigMode.CS);
                    ConfigModes.Add(Server.ConfigMode.Manual);
                }
                else
                {
                    ConfigModes.Add(Server.ConfigMode.CS);
                    ConfigModes.Add(Server.ConfigMode.Manual);
                    ConfigModes.Add(Server.ConfigMode.Internet);
                }
            }
            // The stored interval is rounded to whole seconds, so 90.4 becomes 90, and then split
            // into a count and one of the IntervalUnits. The results are written straight into the
            // backing fields, bypassing the property setters.
            IntervalUnitHelpers.DetermineInterval((int)Math.Round(_resource.NtpServerUpdateInterval.TotalSeconds),
                IntervalUnits, out _interval, out _intervalUnit);
            // Resetting only after every field is filled makes all the loaded values the unchanged
            // baseline.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Nothing is written when the passed object is the stored clone itself.
            if (resource == _resource)
            {
                return;
            }
            Server resourceAsServer = (Server) resource;
            resourceAsServer.NtpServer = NtpServer;
            resourceAsServer.NtpServerMode = ConfigMode;
            // The count and unit are converted back to seconds with the same helper the interval
            // rule uses, so the saved value is the one that was validated.
            resourceAsServer.NtpServerUpdateInterval = TimeSpan.FromSeconds(IntervalUnitHelpers.GetIntervalSeconds(Interval, IntervalUnit));
        }
    }
}
