using System;
using CentralServer;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using static Garvanex.Shell.Globals;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    /// <summary>
    /// The element
    /// </summary>
    internal class Element : PropertyChangedNotifier
    {
        /// <summary>
        /// The function that checks linked resources of element
        /// </summary>
        private readonly Func<bool> _checkLinkedResourcesFunction;

        /// <summary>
        /// Gets the function that returns element image type
        /// </summary>
        private readonly Func<ImageType> _getImageType;

        /// <summary>
        /// Gets the function that returns element title
        /// </summary>
        private readonly Func<string> _getTitle;

        /// <summary>
        /// Identifies value that determines whether the element is visible
        /// </summary>
        private bool _isVisible = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for the specified polyline
        /// </summary>
        /// <param name="polyline">The polyline</param>
        public Element(CscPolyline polyline)
        {
            // Set properties
            Id = polyline.Id;
            // Lines are drawn on the overlay and can be deleted but not cloned; the Id comes from
            // the polyline, so it matches the overlay object.
            ItemType = ItemType.Line;
            VideoOverlayItemType = VideoOverlayItemType.Line;
            IsDeleteAllowed = true;
            IsCloneable = false;
            IsVisual = true;
            Object = polyline;
            PropertiesObject = polyline.GetUiProperties();

            // Get functions
            _getTitle = () => polyline.Title?.EscapeHtmlTags();
            _getImageType = () => ImageType.LineMode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for the specified polygon
        /// </summary>
        /// <param name="polygon">The polygon</param>
        public Element(CscPolygon polygon)
        {
            Id = polygon.Id;
            ItemType = ItemType.Zone;
            VideoOverlayItemType = VideoOverlayItemType.Zone;
            IsDeleteAllowed = true;
            IsCloneable = false;
            IsVisual = true;
            Object = polygon;
            PropertiesObject = polygon.GetUiProperties();

            _getTitle = () => polygon.Title?.EscapeHtmlTags();
            _getImageType = () => ImageType.New;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for the specified rule
        /// </summary>
        /// <param name="rule">The rule</param>
        /// <param name="parent">The parent element</param>
        public Element(GarvanexRule rule, Element parent)
        {
            Id = rule.Id;
            // A rule points to its zone through ZoneId, and Parent is that zone's element, so the
            // rule's visibility follows the zone.
            ParentId = rule.ZoneId;
            Parent = parent;
            ItemType = ItemType.Rule;
            IsDeleteAllowed = true;
            IsCloneable = false;
            // Rules are not visual and leave VideoOverlayItemType at its default, so the IsVisible
            // setter never pushes their state to the scene.
            IsVisual = false;
            Object = rule;
            PropertiesObject = rule.GetUiProperties();

            _getTitle = () => rule.Title?.EscapeHtmlTags();
            _getImageType = () => ImageType.Rule;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for the specified counter
        /// </summary>
        /// <param name="counter">The counter</param>
        public Element(CscCounter counter)
        {
            // Set properties
            Id = Guid.NewGuid().ToString();
            // The Id above is a new GUID on every construction, so two elements built for the same
            // counter never share an Id.
            ItemType = ItemType.Counter;
            VideoOverlayItemType = VideoOverlayItemType.Counter;
            IsDeleteAllowed = true;
            IsCloneable = true;
            IsVisual = true;
            Object = counter;
            PropertiesObject = counter.GetUiProperties();

            // Initialize function
            _checkLinkedResourcesFunction = delegate
            {
                // Looks up the linked resource in the cached central data, not on the server.
                var resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(counter.LinkedResourceId, CentralServer.DatabaseType.Central);
                if (resource == null)
                {
                    // Resets a link whose resource is not in the cache, so a later check looks up
                    // id 0 instead of the stale one.
                    counter.LinkedResourceId = 0;
                }

                // CheckLinkedResources discards this result, so the reset above is the only
                // lasting effect.
                return resource != null;
            };

            // Get functions
            _getTitle = () => counter.Title?.EscapeHtmlTags();
            _getImageType = () => ImageType.LabelRedArrow;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for the specified portal
        /// </summary>
        /// <param name="portal">The portal</param>
        public Element(GarvanexPortal portal)
        {
            // Set properties
            Id = Guid.NewGuid().ToString();
            ItemType = ItemType.Portal;
            VideoOverlayItemType = VideoOverlayItemType.Portal;
            IsDeleteAllowed = true;
            IsCloneable = true;
            IsVisual = true;
            Object = portal;
            PropertiesObject = portal.GetUiProperties();

            // Get functions
            _getTitle = () => portal.Title?.EscapeHtmlTags();
            // Read on every access, so the icon follows later changes to portal.ImageType.
            _getImageType = () => portal.ImageType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for the specified text output
        /// </summary>
        /// <param name="posOutput">The text output</param>
        public Element(GarvanexPosOutput posOutput)
        {
            // Set properties
            Id = Guid.NewGuid().ToString();
            ItemType = ItemType.PosOutput;
            VideoOverlayItemType = VideoOverlayItemType.PosOutput;
            // The data overlay cannot be deleted, and ElementsTable disables its delete command
            // for it.
            IsDeleteAllowed = false;
            IsCloneable = false;
            IsVisual = true;
            Object = posOutput;
            PropertiesObject = posOutput.GetUiProperties();

            // Get functions
            _getTitle = () => Properties.Resources.GarvanexPosOutputUiProperties_Type_Data_overlay?.EscapeHtmlTags();
            // The title for the data overlay comes from a resource string, not from the object.
            _getImageType = () => ImageType.CounterCircle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Element" /> class for a counter resource
        /// the server reports for the specified zone
        /// </summary>
        /// <param name="vcaCounter">The counter resource</param>
        /// <param name="parent">The zone element</param>
        public Element(CentralServer.VcaCounter vcaCounter, Element parent)
        {
            Id = Guid.NewGuid().ToString();
            ParentId = parent.Id;
            Parent = parent;
            ItemType = ItemType.Resource;
            // The server's counters follow the zone's configuration; they are kept in step by
            // the view model and are neither deleted nor cloned by the user.
            IsDeleteAllowed = false;
            IsCloneable = false;
            IsVisual = false;
            Object = vcaCounter;

            _getTitle = () => vcaCounter.Title?.EscapeHtmlTags();
            _getImageType = () => vcaCounter.GetImageType();
        }

        /// <summary>
        /// Gets the ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets the image type
        /// </summary>
        public ImageType ImageType => _getImageType();

        /// <summary>
        /// Gets value that determines whether delete is allowed
        /// </summary>
        public bool IsDeleteAllowed { get; }

        /// <summary>
        /// Gets value that determines whether clone is allowed
        /// </summary>
        public bool IsCloneable { get; private set; }

        /// <summary>
        /// Gets or sets value that determines whether the element is a visible (binding depend from a "group item")
        /// </summary>
        public bool IsVisible
        {
            // When there is a parent, its value wins and this element's own _isVisible is ignored
            // when reading.
            get => Parent?.IsVisible ?? _isVisible;
            set
            {
                // Compares with the backing field, not the getter, so setting a rule stores the
                // value even though reading still shows the zone's state.
                if (Equals(_isVisible, value))
                {
                    return;
                }

                _isVisible = value;

                // N.B.: rules don't have this properties

                if (IsVisual)
                {
                    // update view
                    if (Item is ISceneDataItem item)
                    {
                        // Only reached when Object is an ISceneDataItem, because Item is null for
                        // any other object.
                        item.IsVisible = value;
                    }
                }

                // Raised only when the stored value actually changes.
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets value that determines whether element is visual item
        /// </summary>
        public bool IsVisual { get; }

        /// <summary>
        /// Gets item type
        /// </summary>
        public ItemType ItemType { get; }

        /// <summary>
        /// Gets the object
        /// </summary>
        public object Object { get; }

        /// <summary>
        /// Gets the parent
        /// </summary>
        public Element Parent { get; }

        /// <summary>
        /// Gets the parent ID
        /// </summary>
        public string ParentId { get; }

        /// <summary>
        /// Gets the properties object
        /// </summary>

        public IUiProperties PropertiesObject { get; }

        /// <summary>
        /// Gets the title
        /// </summary>
        public string Title => _getTitle();

        /// <summary>
        /// Gets value that determines the type of video overlay item
        /// </summary>
        public VideoOverlayItemType VideoOverlayItemType { get; }

        /// <summary>
        /// Gets the visual object
        /// </summary>
        public object VisualObject { get; private set; }

        /// <summary>
        /// Gets the item object
        /// </summary>
        private ISceneDataItem Item => Object as ISceneDataItem;

        /// <summary>
        /// Check resources
        /// </summary>
        public void CheckLinkedResources()
        {
            // Only counters set a check function, so for every other element this does nothing.
            _checkLinkedResourcesFunction?.Invoke();
        }
    }
}
