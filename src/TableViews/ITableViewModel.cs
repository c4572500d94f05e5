/*
 * Table page view model contract combining search, service lookup and property-change notification
 * with a context, an optional notification, a path and async refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews
{
    public interface ITableViewModel : IViewModel, INotifyPropertyChanged, ISearchable, IServiceProvider
    {
        TableViewContext Context { get; set; }
        Notification Notification { get; }
        bool SupportsNotification { get; }

        IList<string> GetPath();
        /// <summary>
        /// The token defaults to CancellationToken.None, so callers may omit it; the Task yields a
        /// bool result.
        /// </summary>
        Task<bool> RefreshAsync(CancellationToken cancellationToken = default(CancellationToken));

        void Reset();
        void SetSearchString(string search, bool shouldRefresh);
    }
}
