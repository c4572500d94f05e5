// Stand-in for DevExpress Utils.Text IStringImageProvider: gives the image an HTML-drawn string names by id.
using System.Drawing;

namespace DevExpress.Utils.Text
{
    public interface IStringImageProvider
    {
        Image GetImage(string id);
    }
}
