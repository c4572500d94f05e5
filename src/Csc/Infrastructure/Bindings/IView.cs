using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view: a control that shows the view model it is given.
    /// </summary>
    public interface IView : IDisposable
    {
        object ViewModel { get; set; }
    }
}
