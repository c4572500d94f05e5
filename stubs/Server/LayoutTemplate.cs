// Stand-in for the video management server's layout template: a grid of rows and columns and the screens laid on
// it, each screen's rectangle relative to the whole (0 to 1).

using System.Collections.Generic;

namespace CentralServer
{
    public class LayoutTemplate : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.LayoutTemplate;

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public IList<LayoutViewPort> GetScreens()
        {
            return ParameterHelper.Decode<List<LayoutViewPort>>(this);
        }

        public void SetScreens(List<LayoutViewPort> screens)
        {
            screens.Encode(this);
        }
    }
}
