/*
 * Adapts one PosData record to a grid row, reading its id, flags, text and variables from the
 * wrapped record on each access, with a caller-supplied index.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System.Linq;
    using CentralServer;
    using Csc.Views.Grids;

    public class LineGridItem : ValidatableGridItem
    {
        /// <summary>
        /// Only reference held; the record's values are never copied into this item.
        /// </summary>
        private readonly PosData _posData;

        public LineGridItem(PosData posData, int index)
            : base(null)
        {
            _posData = posData;
            Index = index;
        }

        public string DataId => _posData.DataId;

        public PosConfigRuleFlags Flags => _posData.Flags;

        public int Index { get; }

        public string Text => _posData.Text;

        /// <summary>
        /// Joins the pairs as key="value" separated by ", ", so a=1 and b=2 give a="1", b="2".
        /// </summary>
        public string Variables => string.Join(", ", _posData.Variables.Select(x => x.Key + "=\"" + x.Value + "\""));

        public override int GetHashCode()
        {
            // Two items with the same index hash alike, whatever record they wrap.
            return Index.GetHashCode();
        }
    }
}
