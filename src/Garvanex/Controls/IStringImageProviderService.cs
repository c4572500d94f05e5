using DevExpress.Utils.Text;

namespace Garvanex.Controls
{
    /// <summary>
    /// An editor that draws HTML-formatted text and finds the images the text names through a
    /// string image provider.
    /// </summary>
    public interface IStringImageProviderService
    {
        IStringImageProvider StringImageProvider { get; set; }
    }
}
