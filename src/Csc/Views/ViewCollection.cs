using Garvanex.Controls.Layouts;

namespace Csc.Views
{
    /// <summary>
    /// Holds the views of a multi-page screen and shows the selected one.
    /// </summary>
    public class ViewCollection : SingleControlPanel
    {
    }
}
