/*
 * Edits a central server's watchdog settings for a detail page, with each numeric input checked by
 * a validation rule registered in the constructor. Most properties read and write straight through
 * to the held CentralServer.Server. They convert between the stored units (milliseconds,
 * fractions, OLE Automation dates in server time) and the units shown in the UI (seconds, minutes,
 * percentages, UI-time DateTime values). The periodic restart interval and unit, the maintenance
 * week day and the writable-directory timeout are kept in local fields instead: Load derives them
 * from the resource, and Save folds them back into the object it is given. Each setter calls
 * Update only when SetProperty reports a change.
 */
using System;
using System.Collections.Generic;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server
{
  public class WatchdogViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
  {
    #region (Nested Enum) PeriodicRestartUnitKind

    /// <summary>
    /// Units offered for the periodic restart; Load picks Weeks when the stored period in days is a
    /// multiple of 7, Days when it is whole, and Hours otherwise.
    /// </summary>
    public enum PeriodicRestartUnitKind
    {
      Days,
      Hours,
      Weeks,
    }

    #endregion

    /// <summary>
    /// Lookup entries pairing each unit with its resource label, in the order Days, Hours, Weeks,
    /// for the unit selector; filled once in the constructor.
    /// </summary>
    public readonly IList<ILookupEntry<PeriodicRestartUnitKind>> PeriodicRestartUnits;


    private bool _isWeekDayEnabled;
    private bool _isWritableDirectoryUnavailabilityTimeoutEnabled;
    /// <summary>
    /// Restart interval counted in _periodicRestartUnit; it reaches a server object only in Save.
    /// </summary>
    private int _periodicRestartInterval;
    private PeriodicRestartUnitKind _periodicRestartUnit;
    /// <summary>
    /// Server object the pass-through properties read and write; Load replaces it.
    /// </summary>
    private CentralServer.Server _resource;
    private DayOfWeek _weekDay;
    /// <summary>
    /// Timeout shown in the UI; Load fills in 120 when the resource holds 0, which means the check
    /// is off.
    /// </summary>
    private int _writableDirectoryUnavailabilityTimeout;

    public WatchdogViewModel()
    {
      PeriodicRestartUnits = new List<ILookupEntry<PeriodicRestartUnitKind>>
        {
          new LookupEntry<PeriodicRestartUnitKind>(PeriodicRestartUnitKind.Days,
                                                   Resources.PeriodicRestartUnitKind_Days),
          new LookupEntry<PeriodicRestartUnitKind>(PeriodicRestartUnitKind.Hours,
                                                   Resources.PeriodicRestartUnits_Hours),
          new LookupEntry<PeriodicRestartUnitKind>(PeriodicRestartUnitKind.Weeks,
                                                   Resources.PeriodicRestartUnits_Weeks)
        };

      // Placeholder server; without it, any getter reading _resource would throw before Load runs.
      _resource = new CentralServer.Server();
      // Each rule names the property to flag, the object to check, a predicate that must hold and
      // the error text; negative grace intervals, reboot intervals or failure counts are rejected.
      AddValidationRule(() => GraceInterval,
                        () => this,
                        x => x.GraceInterval >= 0,
                        x => Resources.WatchdogViewModel_GraceIntervalField_Error);
      AddValidationRule(() => RebootInteval,
                        () => this,
                        x => x.RebootInteval >= 0,
                        x => Resources.WatchdogViewModel_RebootIntervalField_Negative_Error);
      AddValidationRule(() => WatchdogRebootFailureCount,
                        () => this,
                        x => x.WatchdogRebootFailureCount >= 0,
                        x => Resources.WatchdogViewModel_NumbeOfFailuresToRebootField_Negative_Error);
      // The memory threshold rules pass while their threshold is switched off, so an out-of-range
      // value is not flagged for a disabled check; ratios must be percentages from 0 to 100, and
      // absolute limits must only be non-negative.
      AddValidationRule(() => MaximumAllowedSystemCommittedMemoryUsageRatio,
                        () => this,
                        x => !IsWatchdogUsedCommitedBytesRatioThresholdEnabled ||
                             ValidationHelpers.IsInRange(x.MaximumAllowedSystemCommittedMemoryUsageRatio, 0, 100),
                        x => Resources.WatchdogViewModel_MaximumAllowedField_Range_Error);
      AddValidationRule(() => MaximumAllowedSystemPoolNonPagedMemoryUsage,
                        () => this,
                        x => !IsWatchdogPoolNonpagedBytesThresholdEnabled ||
                             x.MaximumAllowedSystemPoolNonPagedMemoryUsage >= 0,
                        x => Resources.WatchdogViewModel_MaximumAllowedField_Negative_Error);
      AddValidationRule(() => MaximumAllowedServerPrivateMemoryUsageRatio,
                        () => this,
                        x => !IsWatchdogProcessPrivateBytesRatioThresholdEnabled ||
                             ValidationHelpers.IsInRange(x.MaximumAllowedServerPrivateMemoryUsageRatio, 0, 100),
                        x => Resources.WatchdogViewModel_MaximumAllowedField_Range_Error);
      AddValidationRule(() => MaximumAllowedServerVirtualMemoryUsage,
                        () => this,
                        x => !IsWatchdogProcessVirtualBytesThresholdEnabled ||
                             x.MaximumAllowedServerVirtualMemoryUsage >= 0,
                        x => Resources.WatchdogViewModel_MaximumAllowedField_Negative_Error);
      // Checked only when the timeout is enabled; the message is built from the same 5 and 600
      // bounds the predicate uses.
      AddValidationRule(() => WritableDirectoryUnavailabilityTimeout,
                        () => this,
                        x => !IsWritableDirectoryUnavailabilityTimeoutEnabled ||
                             ValidationHelpers.IsInRange(x.WritableDirectoryUnavailabilityTimeout, 5, 600),
                        x => String.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 5, 600));
      // The interval is checked for sign only, whatever unit is selected.
      AddValidationRule(() => PeriodicRestartInterval,
                        () => this,
                        x => x.PeriodicRestartInterval >= 0,
                        x => Resources.WatchdogViewModel_RestartIntervalField_Negative_Error);
    }

    [TrackChanges, NotifyPropertyChanged(false)]
    public int WritableDirectoryUnavailabilityTimeout
    {
      get { return _writableDirectoryUnavailabilityTimeout; }
      set { SetField2(ref _writableDirectoryUnavailabilityTimeout, value); }
    }

    [TrackChanges, NotifyPropertyChanged(false)]
    public bool IsWritableDirectoryUnavailabilityTimeoutEnabled
    {
      get { return _isWritableDirectoryUnavailabilityTimeoutEnabled; }
      set { SetField2(ref _isWritableDirectoryUnavailabilityTimeoutEnabled, value); }
    }

    /// <summary>
    /// Pass-through pattern shared by the properties below: SetProperty gets a getter and a setter
    /// lambda for the resource field, and Update runs only when it returns true.
    /// </summary>
    [TrackChanges]
    public bool IsWatchdogEnabled
    {
      get { return _resource.IsWatchdogEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogEnabled, x => _resource.IsWatchdogEnabled = x, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Stored in milliseconds and shown in whole seconds: the getter uses integer division, so 2500
    /// ms reads as 2, and the setter multiplies, so 3 is stored as 3000.
    /// </summary>
    [TrackChanges]
    public int GraceInterval
    {
      get { return _resource.WatchdogGraceInterval/1000; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogGraceInterval, x => _resource.WatchdogGraceInterval = x*1000, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Stored in milliseconds and shown in whole minutes: 90000 ms reads as 1, and 2 is stored as
    /// 120000.
    /// </summary>
    [TrackChanges]
    public int RebootInteval
    {
      get { return _resource.WatchdogRebootInterval/60000; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogRebootInterval, x => _resource.WatchdogRebootInterval = x*60000, value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public int WatchdogRebootFailureCount
    {
      get { return _resource.WatchdogRebootFailureCount; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogRebootFailureCount, x => _resource.WatchdogRebootFailureCount = x,
                        value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public bool IsWatchdogUsedCommitedBytesRatioThresholdEnabled
    {
      get { return _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled,
                        x => _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled = x, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Stored as a fraction and shown as a percentage: 0.85 reads as 85, and 90 is stored as 0.9;
    /// the getter lambda given to SetProperty applies the same scaling, so both sides are in
    /// percent.
    /// </summary>
    [TrackChanges]
    public double MaximumAllowedSystemCommittedMemoryUsageRatio
    {
      get { return _resource.WatchdogUsedCommitedBytesRatioThreshold*(double) 100; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogUsedCommitedBytesRatioThreshold*(double) 100,
                        x => _resource.WatchdogUsedCommitedBytesRatioThreshold = x/(double) 100, value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public bool IsWatchdogPoolNonpagedBytesThresholdEnabled
    {
      get { return _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled,
                        x => _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled = x, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Passed through without conversion; the validation rule requires it to be non-negative only
    /// while its check is enabled.
    /// </summary>
    [TrackChanges]
    public double MaximumAllowedSystemPoolNonPagedMemoryUsage
    {
      get { return _resource.WatchdogPoolNonpagedMBytesThreshold; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogPoolNonpagedMBytesThreshold,
                        x => _resource.WatchdogPoolNonpagedMBytesThreshold = x, value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public bool IsWatchdogProcessPrivateBytesRatioThresholdEnabled
    {
      get { return _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled,
                        x => _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled = x, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Same percent and fraction scaling as the committed-memory ratio: a stored 0.5 reads as 50.
    /// </summary>
    [TrackChanges]
    public double MaximumAllowedServerPrivateMemoryUsageRatio
    {
      get { return _resource.WatchdogProcessPrivateBytesRatioThreshold*100; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogProcessPrivateBytesRatioThreshold*100,
                        x => _resource.WatchdogProcessPrivateBytesRatioThreshold = x/100, value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public bool IsWatchdogProcessVirtualBytesThresholdEnabled
    {
      get { return _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled,
                        x => _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled = x, value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public double MaximumAllowedServerVirtualMemoryUsage
    {
      get { return _resource.WatchdogProcessVirtualMBytesThreshold; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.WatchdogProcessVirtualMBytesThreshold,
                        x => _resource.WatchdogProcessVirtualMBytesThreshold = x, value))
        {
          Update();
        }
      }
    }

    [TrackChanges]
    public bool IsWatchdogPeriodicRestartEnabled
    {
      get { return _resource.IsWatchdogPeriodicRestartEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogPeriodicRestartEnabled,
                        x => _resource.IsWatchdogPeriodicRestartEnabled = x, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Local only; Save converts it to days using PeriodicRestartUnit.
    /// </summary>
    [TrackChanges, NotifyPropertyChanged(false)]
    public int PeriodicRestartInterval
    {
      get { return _periodicRestartInterval; }
      set { SetField2(ref _periodicRestartInterval, value); }
    }

    [TrackChanges]
    public PeriodicRestartUnitKind PeriodicRestartUnit
    {
      get { return _periodicRestartUnit; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(ref _periodicRestartUnit, value))
        {
          // Leaving Weeks clears IsWeekDayEnabled, so Save then writes -1 for the maintenance day
          // of week; a week day is kept only alongside a weekly period.
          if (PeriodicRestartUnit != PeriodicRestartUnitKind.Weeks)
          {
            IsWeekDayEnabled = false;
          }

          Update();
        }
      }
    }

    [TrackChanges]
    public bool IsWatchdogTimeIntervalEnabled
    {
      get { return _resource.IsWatchdogTimeIntervalEnabled; }
      [UsedImplicitly]
      set
      {
        if (SetProperty(() => _resource.IsWatchdogTimeIntervalEnabled,
                        x => _resource.IsWatchdogTimeIntervalEnabled = x, value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Stored as an OLE Automation date in server time; the getter turns it into a DateTime and
    /// then into UI time.
    /// </summary>
    [TrackChanges]
    public DateTime WatchdogMaintenanceRestartFromTime
    {
      get
      {
        return
          ConversionHelpers.FromServerToUiTime(
                                               ConversionHelpers.FromAODate(_resource
                                                                              .WatchdogMaintenanceRestartFromTime));
      }
      [UsedImplicitly]
      set
      {
        // The setter goes the other way, from UI time to server time to an OA date, and stores the
        // result of GetFractionalPart; an OA date carries the time of day in its fraction, so 0.25
        // is 06:00.
        if (SetProperty(
                        () =>
                        ConversionHelpers.FromServerToUiTime(
                                                             ConversionHelpers.FromAODate(_resource
                                                                                            .
                                                                                            WatchdogMaintenanceRestartFromTime)),
                        x =>
                        _resource.WatchdogMaintenanceRestartFromTime =
                        ConversionHelpers.GetFractionalPart(ConversionHelpers.FromUiToServerTime(x).ToOADate()), value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Same conversions as WatchdogMaintenanceRestartFromTime, applied to the end time of the
    /// maintenance restart.
    /// </summary>
    [TrackChanges]
    public DateTime WatchdogMaintenanceRestartToTime
    {
      get
      {
        return
          ConversionHelpers.FromServerToUiTime(
                                               ConversionHelpers.FromAODate(_resource
                                                                              .WatchdogMaintenanceRestartToTime));
      }
      [UsedImplicitly]
      set
      {
        if (SetProperty(
                        () =>
                        ConversionHelpers.FromServerToUiTime(
                                                             ConversionHelpers.FromAODate(_resource
                                                                                            .
                                                                                            WatchdogMaintenanceRestartToTime)),
                        x =>
                        _resource.WatchdogMaintenanceRestartToTime =
                        ConversionHelpers.GetFractionalPart(ConversionHelpers.FromUiToServerTime(x).ToOADate()), value))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Local flag; Save maps false to -1 for the day of week, and the PeriodicRestartUnit setter
    /// clears it for any unit other than Weeks.
    /// </summary>
    [TrackChanges]
    public bool IsWeekDayEnabled
    {
      get { return _isWeekDayEnabled; }
      set
      {
        if (SetProperty(ref _isWeekDayEnabled, value, () => IsWeekDayEnabled))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Local only; Save writes it as its integer value, where Sunday is 0, when IsWeekDayEnabled is
    /// set.
    /// </summary>
    [TrackChanges]
    public DayOfWeek WeekDay
    {
      get { return _weekDay; }
      set
      {
        if (SetProperty(ref _weekDay, value, () => WeekDay))
        {
          Update();
        }
      }
    }

    /// <summary>
    /// Must run before the page shows real data: it swaps in the given server, then derives the
    /// local fields from it. The ObjectResult argument is not read.
    /// </summary>
    public void Load(ICSObject resource, ObjectResult response)
    {
      _resource = (CentralServer.Server) resource;
      // The stored period is in days and may be fractional; tests run in the order Weeks, Days,
      // Hours. 14 gives Weeks, 3 gives Days, 0.5 gives Hours, and 0 also passes the first test and
      // becomes Weeks.
      _periodicRestartUnit = (_resource.WatchdogPeriodicRestartPeriod%7 == 0
                                ? PeriodicRestartUnitKind.Weeks
                                : _resource.WatchdogPeriodicRestartPeriod%1 == 0
                                  ? PeriodicRestartUnitKind.Days
                                  : PeriodicRestartUnitKind.Hours);
      // Same branch order gives the interval: 14 becomes 2 weeks, 3 becomes 3 days, and 0.5
      // becomes 12 hours; the int cast truncates, so 0.51 days (12.24 hours) loads as 12.
      _periodicRestartInterval = _resource.WatchdogPeriodicRestartPeriod%7 == 0
                                   ? (int) (_resource.WatchdogPeriodicRestartPeriod/7)
                                   : _resource.WatchdogPeriodicRestartPeriod%1 == 0
                                     ? (int) _resource.WatchdogPeriodicRestartPeriod
                                     : (int) (_resource.WatchdogPeriodicRestartPeriod*24);
      // A negative stored day of week means no day is set, and WeekDay then falls back to 0
      // (Sunday). Both values go through their setters, so SetProperty and Update run for them,
      // unlike the fields assigned directly.
      IsWeekDayEnabled = _resource.WatchdogMaintenanceRestartDayOfWeek >= 0;
      WeekDay = (DayOfWeek) (_resource.WatchdogMaintenanceRestartDayOfWeek >= 0
                               ? _resource.WatchdogMaintenanceRestartDayOfWeek
                               : 0);
      // A stored timeout of 0 means disabled; the UI then shows 120 as a starting value, and Save
      // discards it while the check stays off.
      _isWritableDirectoryUnavailabilityTimeoutEnabled = _resource.WritableDirectoryUnavailabilityTimeout != 0;
      _writableDirectoryUnavailabilityTimeout = _resource.WritableDirectoryUnavailabilityTimeout == 0
                                                  ? 120
                                                  : _resource.WritableDirectoryUnavailabilityTimeout;
      // Called after every value above is in place, including the two set through property
      // setters.
      ResetChanges();
      Update();
    }

    /// <summary>
    /// Writes only the locally held values onto the given server; the settings bound to _resource
    /// were already written there as they were edited. The UpdateRequest argument is not read.
    /// </summary>
    public void Save(ICSObject resource, UpdateRequest request)
    {
      CentralServer.Server s = (CentralServer.Server) resource;
      // Inverse of Load: 2 weeks gives 14, 3 days gives 3, and 12 hours gives 0.5; dividing by a
      // double keeps hour values fractional.
      s.WatchdogPeriodicRestartPeriod = PeriodicRestartUnit == PeriodicRestartUnitKind.Weeks
                                          ? PeriodicRestartInterval*7
                                          : PeriodicRestartUnit == PeriodicRestartUnitKind.Days
                                            ? PeriodicRestartInterval
                                            : PeriodicRestartInterval/(double) 24;
      // -1 marks no day of week, matching the non-negative test in Load.
      s.WatchdogMaintenanceRestartDayOfWeek = IsWeekDayEnabled ? (int) WeekDay : -1;
      // 0 marks the check as disabled, matching Load, so the displayed default of 120 is not saved
      // while the check is off.
      s.WritableDirectoryUnavailabilityTimeout = IsWritableDirectoryUnavailabilityTimeoutEnabled
                                                   ? WritableDirectoryUnavailabilityTimeout
                                                   : 0;
    }
  }
}
