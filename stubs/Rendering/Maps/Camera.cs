// Stand-in for the map library's camera item: an icon with a view sector (radius vector and view angle).
using System.Windows;

namespace Csc.D2D.Maps
{
    public class Camera : MapIconItem
    {
        private Vector _radiusVector = new Vector(45, 45);

        public Camera()
        {
        }

        public Camera(Camera other) : base(other)
        {
            _radiusVector = other._radiusVector;
            IsSectorVisible = other.IsSectorVisible;
            ViewAngle = other.ViewAngle;
            SectorColor = other.SectorColor;
            UseIndicatorColor = other.UseIndicatorColor;
        }

        /// <summary>
        /// The sector's radius and direction; every value set passes CheckRadiusVector.
        /// </summary>
        public Vector RadiusVector
        {
            get => _radiusVector;
            set
            {
                CheckRadiusVector(ref value);
                _radiusVector = value;
            }
        }

        public bool IsSectorVisible { get; set; }

        public double ViewAngle { get; set; } = 60;

        public SharpDX.Color4? SectorColor { get; set; }

        public bool UseIndicatorColor { get; set; }

        public override object Clone()
        {
            return new Camera(this);
        }

        protected virtual void CheckRadiusVector(ref Vector vector)
        {
        }
    }
}
