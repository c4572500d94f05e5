using Garvanex.Controls.Controls;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// A console control that carries style settings.
    /// </summary>
    public interface ICscControl
    {
        CscControlProperties CscControlProperties { get; }
    }
}
