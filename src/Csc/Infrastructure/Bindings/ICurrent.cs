using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with a current item (the focused row of its grid).
    /// </summary>
    public interface ICurrent
    {
        object Current { get; set; }

        event EventHandler CurrentChanged;
    }
}
