// Stand-in for the Direct2D scene library's overlay counter: a box showing a label and a value in a font and color.
namespace Csc.D2D.VideoOverlay
{
    public class Counter : VideoOverlayItem
    {
        public Counter()
        {
        }

        public Counter(Counter other) : base(other)
        {
            Label = other.Label;
            IsLabelSet = other.IsLabelSet;
            FontName = other.FontName;
            FontSize = other.FontSize;
            ForeColor = other.ForeColor;
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.Counter;

        public string Label { get; set; }

        public bool IsLabelSet { get; set; }

        public string FontName { get; set; } = "Segoe UI";

        public double FontSize { get; set; } = 12;

        public SharpDX.Color ForeColor { get; set; } = SharpDX.Color.White;

        /// <summary>
        /// The text the counter shows: its label when set, else its title.
        /// </summary>
        public virtual string GetDisplayText()
        {
            return IsLabelSet ? Label : Title;
        }

        public override object Clone()
        {
            return new Counter(this);
        }
    }
}
