// Stand-in for the Direct2D scene library's layout template: its view ports over a grid of cells.
using System.Collections.Generic;

namespace Csc.D2D.LayoutTemplate
{
    public class LayoutTemplateData : GridSceneData<Viewport>
    {
        public IEnumerable<Viewport> Viewports => Items;
    }
}
