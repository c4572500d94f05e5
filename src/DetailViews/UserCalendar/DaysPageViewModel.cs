/*
 * Holds the editable date-to-day entries of a user calendar. Load copies the calendar's day
 * mapping into a baseline list sorted by date and fills the grid with clones of it. The change
 * check compares the grid rows, sorted by date, against that baseline, and Save writes the rows
 * back as a mapping keyed by date.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    /// <summary>
    /// Container for grid with the day details
    /// </summary>
    public sealed class DaysPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields

        private CentralServer.UserCalendar _resource;

        private readonly List<DayItem> _originalItems = new List<DayItem>();
        private readonly EqualityComparer _scheduleItemUpdateComparer = new EqualityComparer();


        #endregion Fields

        #region Constructor
        public DaysPageViewModel()
        {
            DayItems = new DaysGridViewModel();

            RegisterSubModel(() => DayItems);
            RegisterGetIsChangedDelegate(() => !CompareItems());
        }

        #endregion Constructor

        public DaysGridViewModel DayItems { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {       
            _resource = (CentralServer.UserCalendar)resource;

            // With a null response the existing rows and baseline are kept, and only the change
            // tracking is reset.
            if (response != null)
            {
                _originalItems.Clear();
                var dayItems = _resource.GetDayMapping().Select(x => new DayItem { Date = x.Key, Day = x.Value }).OrderBy(x => x.Date);
                _originalItems.AddRange(dayItems);

                using (DayItems.Items.SuspendListChangedEvents())
                {
                    DayItems.Items.Clear();
                    foreach (var item in _originalItems)
                        DayItems.Items.Add(item.Clone());
                }
            }

            ResetChanges();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var _resource = (CentralServer.UserCalendar)resource;

            // ToDictionary throws on two rows with the same Date, so a duplicate date stops the
            // save.
            var mapping = DayItems.Items.OrderBy(x => x.Date).ToDictionary(x => x.Date, x => x.Day);
            _resource.SetDayMapping(mapping);
        }

        private bool CompareItems()
        {
            return _originalItems.SequenceEqual(DayItems.Items.OrderBy(x => x.Date), _scheduleItemUpdateComparer.GetComparer<DayItem>());
        }
    } 
}
