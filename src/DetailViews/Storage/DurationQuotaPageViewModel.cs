/*
 * Maps the server's MaximalDuration to an on/off flag, a numeric length and a unit, and writes
 * them back on Save. Only Days is offered as a unit.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Server;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	[View(typeof(DurationQuotaPageView))]
	public class DurationQuotaPageViewModel : PageViewModel
	{
		private readonly CentralServer.Server _server;
		[TrackChanges]
		private DateInterval _dateInterval;
		[TrackChanges]
		private double _duration;
		[TrackChanges]
		private bool _isQuotaManagementEnabled;

		#region 'Ctor'

		public DurationQuotaPageViewModel(CentralServer.Server server)
		{
			_server = server;

			DateIntervals = new BindingList<LookupEntry<DateInterval>>(EnumHelpers.GetEnumValues<DateInterval>()
																				  .Where(x => x == DateInterval.Days)
																				  .ToLookupEntries()
																				  .ToList());
		}

		#endregion


		#region Properties

		[UsedImplicitly]
		public DateInterval DateInterval
		{
			get { return _dateInterval; }
			set { SetProperty2(ref _dateInterval, value, "DateInterval"); }
		}

		public BindingList<LookupEntry<DateInterval>> DateIntervals { get; private set; }

		[UsedImplicitly]
		public double Duration
		{
			get { return _duration; }
			set { SetProperty2(ref _duration, value, "Duration"); }
		}

		[UsedImplicitly]
		public bool IsQuotaManagementEnabled
		{
			get { return _isQuotaManagementEnabled; }
			set { SetProperty2(ref _isQuotaManagementEnabled, value, "IsQuotaManagementEnabled"); }
		}

		#endregion

		#region Methods

		public override void Load()
		{
			// A zero MaximalDuration means the quota is off; for example, 36 hours loads as
			// enabled with a Duration of 1.5 days. The fields are set directly rather than through
			// the setters, and ResetChanges follows.
			_isQuotaManagementEnabled = _server.MaximalDuration.Ticks != 0;
			_duration = _server.MaximalDuration.TotalDays;
			_dateInterval = DateInterval.Days;

			ResetChanges();
		}

		public override void Save()
		{
			// When disabled, Save writes TimeSpan.Zero, which Load reads back as off. When
			// enabled, Duration is converted by unit, so 1.5 with Days saves 36 hours.
			// TimeSpan.FromDays throws OverflowException for values beyond the TimeSpan range, and
			// an interval with no matching case throws ArgumentOutOfRangeException.
			if (_isQuotaManagementEnabled)
			{
				switch (_dateInterval)
				{
					case DateInterval.Days:
						_server.MaximalDuration = TimeSpan.FromDays(_duration);
						break;
					case DateInterval.Hours:
						_server.MaximalDuration = TimeSpan.FromHours(_duration);
						break;
					case DateInterval.Minutes:
						_server.MaximalDuration = TimeSpan.FromMinutes(_duration);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			else
				_server.MaximalDuration = TimeSpan.Zero;
		}

		#endregion
	}
}
