/*
 * Defines shell-wide events and the argument types they carry, each raised through its public On
 * method with this instance as the sender. A raise with no subscribers does nothing.
 * ViewChangeRequestedEventArgs has a settable flag, so handlers can answer a request and the
 * raiser reads the answer from the same object once the call returns.
 */
using System;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell
{
    public class Events
    {
        public class RefreshRequestedEventArgs : EventArgs
        {
            /// <summary>
            /// Defaults to true, so arguments created without setting it ask for a reset.
            /// </summary>
            public bool Reset { get; set; } = true;
        }

        public class ViewChangedEventArgs : EventArgs
        {
            public ViewChangedEventArgs(ViewType viewType, TableViewContext context)
            {
                ViewType = viewType;
                Context = context;
            }

            public ViewType ViewType { get; }

            public TableViewContext Context { get; }
        }

        public class ViewChangeRequestedEventArgs : EventArgs
        {
            /// <summary>
            /// Starts false, and stays false if no handler is attached or none sets it. With
            /// several handlers, the last one to write it decides.
            /// </summary>
            public bool IsViewChangeAllowed { get; set; }
        }

        public event EventHandler<RefreshRequestedEventArgs> RefreshRequested;
        public event EventHandler<ViewChangedEventArgs> ViewChanged;
        public event EventHandler<ViewChangeRequestedEventArgs> ViewChangRequested;

        public void OnRefreshRequested(RefreshRequestedEventArgs e)
        {
            // The null-conditional call skips the raise when no handler is subscribed.
            RefreshRequested?.Invoke(this, e);
        }

        public void OnViewChanged(ViewChangedEventArgs e)
        {
            ViewChanged?.Invoke(this, e);
        }

        public void OnViewChangRequested(ViewChangeRequestedEventArgs e)
        {
            ViewChangRequested?.Invoke(this, e);
        }
    }
}
