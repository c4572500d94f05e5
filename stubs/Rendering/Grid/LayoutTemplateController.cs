// Stand-in for the Direct2D scene library's controller of a layout template (merging and splitting view ports).
using SharpDX;

namespace Csc.D2D.LayoutTemplate
{
    public class LayoutTemplateController : GridController<LayoutTemplateData, Viewport>
    {
        protected override Viewport CreateItem(Rectangle cell)
        {
            return new Viewport(cell, Data);
        }
    }
}
