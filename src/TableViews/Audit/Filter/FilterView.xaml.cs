/*
 * Multi-page editor for an AuditQuery filter. The constructor builds one nav-bar group with six
 * items valued 0 to 5, plus one page per item whose Parent points back here, and registers each
 * page as a sub-model. Loading decides whether the servers and users items are shown.
 * ResetQueryCommand clears the query and reloads the pages. UpdateFirstRecordTime fetches the
 * earliest record for the database and server chosen on the database page and publishes it as
 * FirstEventDateTimeUtc, which the period page reads. AuditQuery must be assigned before loading,
 * resetting or saving.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.AuditRecords;
using Garvanex.Controls.NavBar;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter {
    public class FilterViewModel : MultiPageViewModel
    {
        public FilterViewModel() {
            // Every item is assigned to this single group through Groups[0].
            Groups.Add(new NavBarGroupViewModel {Image = Images.icon_16_assign, Text = Resources.FilterViewModel_Filter});

            Items.Add(new NavBarItemViewModel {
                Text = Resources.FilterView_FilterSetPeriod_Text,
                Image = Images.icon_16_assign,
                Group = Groups[0],
                Value = 0
            });

            // Kept as a property because Save on this page writes dates and order back into
            // AuditQuery through Parent.
            FilterPeriodPageViewModel = new FilterPeriodPageViewModel {
                NavBarItem = Items[0],
                Parent = this,
            };
            Pages.Add(FilterPeriodPageViewModel);

            Items.Add(new NavBarItemViewModel {
                Text = Resources.FilterView_FilterSelectEvents_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Group = Groups[0],
                Value = 1
            });

            Pages.Add(new FilterEventsPageViewModel {
                NavBarItem = Items[1],
                Parent = this
            });

            Items.Add(new NavBarItemViewModel {
                Text = Resources.FilterView_FilterSelectServers_Text,
                Image = ImageHelper.GetImage16(ImageType.Server),
                Group = Groups[0],
                Value = 2
            });

            Pages.Add(new FilterServersPageViewModel {
                NavBarItem = Items[2],
                Parent = this
            });

            Items.Add(new NavBarItemViewModel {
                Text = Resources.FilterView_FilterSelectUsers_Text,
                Image = ImageHelper.GetImage16(ImageType.User),
                Group = Groups[0],
                Value = 3
            });

            Pages.Add(new FilterUsersPageViewModel {
                NavBarItem = Items[3],
                Parent = this
            });

            Items.Add(new NavBarItemViewModel {
                Text = Resources.FilterView_FilterSelectResources_Text,
                Image = ImageHelper.GetImage16(ImageType.Resource),
                Group = Groups[0],
                Value = 4
            });

            Pages.Add(new FilterResourcesPageViewModel {
                NavBarItem = Items[4],
                Parent = this
            });

            Items.Add(new NavBarItemViewModel {
                Text = Resources.FilterView_FilterSelectSource_Text,
                Image = ImageHelper.GetImage16(ImageType.Database),
                Group = Groups[0],
                Value = 5
            });

            // Kept as a property because GetFirstRecordTimeAsync reads Database and ServerId from
            // this page.
            FilterDatabasePageViewModel = new FilterDatabasePageViewModel {
                NavBarItem = Items[5],
                Parent = this
            };
            Pages.Add(FilterDatabasePageViewModel);
            
            // Each page is keyed by its item's value as a string, so the servers page registers as
            // "2".
            foreach (var page in Pages) {
                RegisterSubModel(page.NavBarItem.Value.ToString(), page);
            }

            ResetQueryCommand = new HardCommand(ExecuteResetQueryCommand);

            Loading += FilterViewModel_Loading;
        }

        public FilterDatabasePageViewModel FilterDatabasePageViewModel { get; }

        public FilterPeriodPageViewModel FilterPeriodPageViewModel { get; }

        public AuditQuery AuditQuery { get; set; }

        [NotifyPropertyChanged(false)]
        public DateTime? FirstEventDateTimeUtc { get; set; }

        public ICommand ResetQueryCommand { get; }

        public override bool Closing(bool result)
        {
            // Cancels any first-record lookup still running so it cannot report after the view
            // closes.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = null;
            return base.Closing(result);
        }

        /// <summary>
        /// Cancels any earlier lookup, then clears FirstEventDateTimeUtc and calls Update so
        /// listeners see a pending state. A null result or any exception becomes DateTime.MinValue,
        /// which keeps "looked up, nothing found" distinct from null, meaning pending.
        /// </summary>
        public async void UpdateFirstRecordTime()
        {
            _cancellationTokenSource?.Cancel();
            var cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource = cancellationTokenSource;
            FirstEventDateTimeUtc = null;
            Update();
            try
            {
                var result = await GetFirstRecordTimeAsync(cancellationTokenSource.Token);
                FirstEventDateTimeUtc = result ?? DateTime.MinValue;
            }
            catch
            {
                FirstEventDateTimeUtc = DateTime.MinValue;
            }
            finally
            {
                _cancellationTokenSource = null;
            }

            // A second Update publishes the final value.
            Update();
        }

        #region PrivateMethods
        /// <summary>
        /// Both dates become InvalidTime, which the period page's Load treats as open-ended. The
        /// order is set to ascending, and ServerId falls back to the default when there is no
        /// current session or server. Load then refreshes every page from the cleared query.
        /// </summary>
        private void ExecuteResetQueryCommand() {
            AuditQuery.Filter.Events.Clear();
            AuditQuery.Filter.DateFrom = AuditQuery.Filter.DateTo = ConversionHelpers.InvalidTime.ToOADate();
            AuditQuery.Filter.Resources.Clear();
            AuditQuery.Filter.Servers.Clear();
            AuditQuery.Filter.Users.Clear();
            AuditQuery.Filter.OrderBy = AuditRecordsOrder.DateAsc;
            AuditQuery.Database = SourceDatabase.Unknown;
            AuditQuery.ServerId = Globals.CurrentSession?.Server?.Id ?? default;
            Load();
        }
        /// <summary>
        /// The indices follow constructor order: Items[2] is the servers page and Items[3] the
        /// users page.
        /// </summary>
        private void FilterViewModel_Loading(object sender, System.EventArgs e) {
            // Check feature for Servers page
            ((NavBarItemViewModel)Items[2]).IsVisible = Globals.Features.Contains(Feature.CloudConnectors);

            // Check class for Users page
            ((NavBarItemViewModel)Items[3]).IsVisible = AuditQuery.Filter.Classes.Contains(3);
        }

        /// <summary>
        /// Asks for one record in ascending date order, so the first record is the earliest. The
        /// method returns null when there are no records, when the call fails or when it is
        /// cancelled, because every exception is caught.
        /// </summary>
        private async Task<DateTime?> GetFirstRecordTimeAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                var query = new AuditQuery
                {
                    Database = FilterDatabasePageViewModel.Database,
                    ServerId = FilterDatabasePageViewModel.ServerId,
                    Filter = new AuditRecordsFilter { RecordLimit = 1, OrderBy = AuditRecordsOrder.DateAsc },
                };
                var result = await query.GetAuditRecordsResultAsync(cancellationToken);
                return result.Records?.FirstOrDefault()?.Timestamp.FromAODate();
            }
            catch
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Holds the source for the lookup in flight so that a new lookup or Closing can cancel it;
        /// it is set to null once a lookup finishes.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private CancellationToken _cancellationToken;
    }
}
