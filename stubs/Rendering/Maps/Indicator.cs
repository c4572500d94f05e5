// Stand-in for the map library's indicator item (shows a resource's state).
namespace Csc.D2D.Maps
{
    public class Indicator : MapIconItem
    {
        public Indicator()
        {
        }

        public Indicator(Indicator other) : base(other)
        {
            StateTitle = other.StateTitle;
        }

        /// <summary>
        /// The text shown for the indicator's state.
        /// </summary>
        public string StateTitle { get; set; }

        public override object Clone()
        {
            return new Indicator(this);
        }
    }
}
