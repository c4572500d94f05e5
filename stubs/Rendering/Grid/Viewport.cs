// Stand-in for the Direct2D scene library's view port of a layout template: a rectangle of its grid cells.
using SharpDX;

namespace Csc.D2D.LayoutTemplate
{
    public class Viewport : GridCellItem
    {
        public Viewport(Rectangle cell, LayoutTemplateData data) : base(cell, data)
        {
        }

        public Viewport(Viewport other) : base(other)
        {
        }

        public override object Clone()
        {
            return new Viewport(this);
        }
    }
}
