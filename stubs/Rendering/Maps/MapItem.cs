// Stand-in for the map library's base of map items: location, title and its look; its layout is kept in the server
// item's UIData (GetUiData/SetUiData).
using System.Windows;
using Newtonsoft.Json;

namespace Csc.D2D.Maps
{
    public abstract class MapItem : SceneItem
    {
        protected MapItem()
        {
        }

        protected MapItem(MapItem other) : base(other)
        {
            Location = other.Location;
            Size = other.Size;
            Angle = other.Angle;
            TextScale = other.TextScale;
            ShowTitle = other.ShowTitle;
            TitlePlacement = other.TitlePlacement;
            TitleColor = other.TitleColor;
            TitleOutlineColor = other.TitleOutlineColor;
            ShowState = other.ShowState;
            LockScale = other.LockScale;
            IsLocationTrackable = other.IsLocationTrackable;
        }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public double Angle { get; set; }

        public double TextScale { get; set; } = 1;

        public bool ShowTitle { get; set; } = true;

        public TitlePlacement TitlePlacement { get; set; }

        public SharpDX.Color? TitleColor { get; set; }

        public SharpDX.Color? TitleOutlineColor { get; set; }

        public bool ShowState { get; set; }

        /// <summary>
        /// The scene zoom at which the item's scale was locked; 0 when its scale is not locked.
        /// </summary>
        public double LockScale { get; set; }

        public bool IsLocationTrackable { get; set; }

        [JsonIgnore]
        public MapData Maps => SceneData as MapData;

        public virtual string GetUiData(MapData data)
        {
            return UiDataSerializer.Serialize(this);
        }

        public virtual void SetUiData(MapData data, string uiData)
        {
            UiDataSerializer.Populate(this, uiData);
        }
    }
}
