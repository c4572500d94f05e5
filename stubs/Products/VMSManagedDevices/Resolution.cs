// Stand-in for the device library's video resolution: a width and height in pixels, compared by value.
using System;

namespace VMSManagedDevices.Serialization.Data
{
    public struct Resolution : IEquatable<Resolution>
    {
        public int Width { get; set; }
        public int Height { get; set; }

        public bool Equals(Resolution other) => Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => obj is Resolution other && Equals(other);

        public override int GetHashCode() => (Width * 397) ^ Height;

        public static bool operator ==(Resolution left, Resolution right) => left.Equals(right);

        public static bool operator !=(Resolution left, Resolution right) => !left.Equals(right);

        public override string ToString() => $"{Width}x{Height}";
    }
}
