using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that brackets a change of several steps (a row moved and selected again) with
    /// BeginUpdate and EndUpdate, so that listeners wait for the end before they follow it.
    /// </summary>
    public interface IUpdateNotifier
    {
        event EventHandler BeginUpdate;

        event EventHandler EndUpdate;
    }
}
