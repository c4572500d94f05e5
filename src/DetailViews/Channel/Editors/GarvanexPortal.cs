/*
 * Represents a shortcut portal drawn on a video scene that links to another resource by id.
 * Setting LinkedResourceId recomputes the title, image type and icon through UpdateTitle. Relative
 * properties convert the shape's geometry to fractions of the scene size, and the editing model is
 * attached from outside through SetUiProperties.
 */
using System.Linq;
using System.Windows;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Data;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    internal class GarvanexPortal : Portal, IUiPropertiesProvider
    {
        #region Constructors
        public GarvanexPortal()
        {
            UpdateTitle();
        }

        /// <summary>
        /// The copy goes through the LinkedResourceId setter, so the title and icon are recomputed
        /// for the copied link.
        /// </summary>
        public GarvanexPortal(GarvanexPortal other)
            : base(other)
        {
            Id = other.Id;
            LinkedResourceId = other.LinkedResourceId;
        }

        #endregion Constructors

        public string DefaultTitle
        {
            get { return string.Format("Shortcut {0}", Id); }
        }

        public int Id { get; set; }

        private int _linkedResourceId = 0;
        public int LinkedResourceId
        {
            get { return _linkedResourceId; }
            set
            {
                _linkedResourceId = value;
                UpdateTitle();
            }
        }

        public Point[] RelativePoints
        {
            get
            {
                // Each absolute point is divided by the scene size; the setter maps fractions back
                // to scene coordinates.
                return Points.Select(x => x.ToRelative(SceneData.Bounds.Size)).ToArray();
            }
            set
            {
                Points = value.Select(x => x.ToAbsolute(SceneData.Bounds.Size)).ToArray();
            }
        }

        public SharpDX.Vector2 RelativeLocation
        {
            get { return Location.ToRelative(SceneData.Bounds.Size).ToVector2(); }
        }

        public SharpDX.Size2F RelativeSize
        {
            get { return Size.ToRelative(SceneData.Bounds.Size).ToSize2F(); }
        }

        public ImageType LinkedResourceImageType
        {
            get; set;
        }

        private IUiProperties _uiProperties;

        /// <summary>
        /// Null until SetUiProperties has been called.
        /// </summary>
        public IUiProperties GetUiProperties()
        {
            return _uiProperties;
        }

        public override object Clone()
        {
            return new GarvanexPortal(this);
        }

        public override string GetDisplayText()
        {
            // Returns null when no label is set; an empty label falls back to the linked
            // resource's name.
            if (IsLabelSet)
            {
                if (!string.IsNullOrEmpty(Label))
                    return Label;
                else
                    return LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameNoIdFormatter);
            }

            return null;
        }

        public void SetUiProperties(IUiProperties properties)
        {
            _uiProperties = properties;
        }

        private void UpdateTitle()
        {
            Title = LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
            // LinkedResourceImageType keeps the raw result, None included, while ImageType and
            // IconId fall back to Shortcut when the resource has no image type.
            LinkedResourceImageType = FormatterCollection.GetResourceImageType(LinkedResourceId);
            var type = FormatterCollection.GetResourceImageType(LinkedResourceId);
            if (type == ImageType.None)
                type = ImageType.Shortcut;

            ImageType = type;

            IconId = ImageHelpers.GetId(type);
        }

        public ImageType ImageType { get; set; }
    }
}
