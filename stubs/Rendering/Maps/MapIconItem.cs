// Stand-in for the map library's map item drawn as an icon.
namespace Csc.D2D.Maps
{
    public abstract class MapIconItem : MapItem
    {
        protected MapIconItem()
        {
        }

        protected MapIconItem(MapIconItem other) : base(other)
        {
            IconId = other.IconId;
            DefaultIconId = other.DefaultIconId;
            IconColor = other.IconColor;
            IconScale = other.IconScale;
            IconOutlineColor = other.IconOutlineColor;
            IsIconRotatable = other.IsIconRotatable;
        }

        public string IconId { get; set; }

        public string DefaultIconId { get; set; }

        public SharpDX.Color? IconColor { get; set; }

        public double IconScale { get; set; } = 1;

        public SharpDX.Color? IconOutlineColor { get; set; }

        public bool IsIconRotatable { get; set; }
    }
}
