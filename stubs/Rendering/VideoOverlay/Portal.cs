// Stand-in for the Direct2D scene library's overlay portal: an area with an icon and a label.
namespace Csc.D2D.VideoOverlay
{
    public class Portal : VideoOverlayShapeItem
    {
        public Portal()
        {
        }

        public Portal(Portal other) : base(other)
        {
            IconId = other.IconId;
            Label = other.Label;
            IsLabelSet = other.IsLabelSet;
            ShapeType = other.ShapeType;
            BackColor = other.BackColor;
            ForeColor = other.ForeColor;
            FontName = other.FontName;
            FontSize = other.FontSize;
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.Portal;

        public string IconId { get; set; }

        public string Label { get; set; }

        public bool IsLabelSet { get; set; }

        public ShapeType ShapeType { get; set; } = ShapeType.ByValue;

        public SharpDX.Color BackColor { get; set; }

        public SharpDX.Color ForeColor { get; set; }

        public string FontName { get; set; }

        public double FontSize { get; set; }

        /// <summary>
        /// The text the portal shows: its label when set, else its title.
        /// </summary>
        public virtual string GetDisplayText()
        {
            return IsLabelSet ? Label : Title;
        }

        public override object Clone()
        {
            return new Portal(this);
        }
    }
}
