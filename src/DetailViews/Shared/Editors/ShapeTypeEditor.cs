/*
 * Lets the user pick a shape type from a combo box whose entries are drawn as HTML, each with an
 * icon and a label. Each entry is a ShapeTypeDisplayItem wrapper. EditValue converts between these
 * wrappers and raw ShapeType in both directions, so callers only see a ShapeType or null. The
 * shared ShapeTypeFormatter produces the text in two places: the combo's custom display format and
 * each item's ToString. As a result, the list entries and the selected value read the same.
 * Changes in the inner combo are forwarded as this control's EditValueChanged.
 */
using System;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors.Controls;
using ImageType = Csc.Resources.BmpResource;
using ShapeType = Csc.D2D.VideoOverlay.ShapeType;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
    /// <summary>
    /// Editor which can be used with a grid or property grid to select a shape type.
    /// </summary>
    public partial class ShapeTypeEditor : CscXtraUserControl, IEditValue, IPropertyGridItem
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeTypeEditor"/> class.
        /// </summary>
        public ShapeTypeEditor()
        {
            // This creates _shapeTypeEdit, so it must come before every statement below that
            // touches the combo.
            InitializeComponent();

            var imageCollection = new DevExpress.Utils.ImageCollection { ImageSize = new System.Drawing.Size(16, 16) };
            foreach (var image in UiGlobals.BitmapCache.Where(x => x.Value.Size == imageCollection.ImageSize))
            {
                imageCollection.AddImage(image.Value, image.Key);
            }

            // Image tags in the HTML display text are looked up in this collection, so icons only
            // appear because AllowHtmlDraw is also on.
            _shapeTypeEdit.Properties.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            _shapeTypeEdit.Properties.AllowHtmlDraw = DefaultBoolean.True;
            ComboBoxHelper.DefaultUi(_shapeTypeEdit.Properties);
            _shapeTypeEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            // Display text for the edit value goes through the custom formatter rather than the
            // value's default ToString.
            _shapeTypeEdit.Properties.DisplayFormat.Format = ShapeTypeFormatter.Instance;
            // Only Rectangle and Polygon are offered as choices. The formatter still handles None
            // and other values if one is assigned through EditValue.
            _shapeTypeEdit.Properties.Items.Add(new ShapeTypeDisplayItem(ShapeType.Rectangle));
            _shapeTypeEdit.Properties.Items.Add(new ShapeTypeDisplayItem(ShapeType.Polygon));
            _shapeTypeEdit.EditValueChanged += _shapeTypeEdit_EditValueChanged;
        }

        #endregion

        #region IEditValue implementation

        /// <summary>
        /// Gets or sets whether or not the control is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            // Read-only state lives entirely on the inner combo; this control keeps no flag of its
            // own.
            get { return _shapeTypeEdit.ReadOnly; }
            set { _shapeTypeEdit.ReadOnly = value; }
        }

        /// <summary>
        /// Gets/sets value
        /// </summary>
        /// <remarks>
        /// EditValue will be used when editing with a grid/treelist to access/populate
        /// the internal control.
        /// 
        /// The value can be any type of object. This is useful for determining how to format
        /// grid cells and detecting changes to the data.
        /// </remarks>
        public object EditValue
        {
            // The stored value must be a ShapeTypeDisplayItem. It is unboxed, converted implicitly
            // to ShapeType, and returned boxed. An empty combo returns null.
            get { return _shapeTypeEdit.EditValue != null ? (object)(ShapeType)(ShapeTypeDisplayItem)_shapeTypeEdit.EditValue : null; }
            // A non-null value must be a boxed ShapeType. It is wrapped through the implicit
            // conversion, so the combo always holds wrapper items and never raw enums.
            set { _shapeTypeEdit.EditValue = value == null ? null : (object)(ShapeTypeDisplayItem)(ShapeType)value; }
        }

        /// <summary>
        /// EditValueChanged
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// Method called by the property grid to set a reference to the property grid control.
        /// </summary>
        public void SetPropertyGrid(CscPropertyGridControl propertyGrid)
        {
        }

        /// <summary>
        /// Method called by the property grid to set the detail level of the property grid.
        /// </summary>
        public void SetDetailLevel(DetailLevel detailLevel)
        {
            // The detail level is passed straight to the inner combo.
            _shapeTypeEdit.UpdateDetailLevel(detailLevel);
        }

        /// <summary>
        /// Raises the <see cref="EditValueChanged"/> event.
        /// </summary>
        protected virtual void OnEditValueChanged()
        {
            // Copying the delegate to a local keeps it from changing between the null check and
            // the call.
            var handler = EditValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion

        #region Form events

        /// <summary>
        /// EditValueChanged event handler for _shapeTypeEdit.
        /// </summary>
        private void _shapeTypeEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Every change in the inner combo, whether made by the user or through EditValue, is
            // re-raised to subscribers of this control.
            OnEditValueChanged();
        }

        #endregion

        /// <summary>
        /// A combo item that wraps one ShapeType. Two items wrapping the same shape type compare
        /// equal through ==, Equals and GetHashCode.
        /// </summary>
        private struct ShapeTypeDisplayItem
        {
            public ShapeType ShapeType { get; }

            public override string ToString()
            {
                // This uses the same formatter as the display format, so list entries and the
                // shown value carry the same icon and label.
                return ShapeType.FormatWith(ShapeTypeFormatter.Instance);
            }

            public ShapeTypeDisplayItem(ShapeType shapeType)
            {
                ShapeType = shapeType;
            }

            /// <summary>
            /// Together with the reverse conversion below, this lets EditValue and the formatter
            /// switch between item and raw type without explicit construction.
            /// </summary>
            public static implicit operator ShapeType(ShapeTypeDisplayItem item)
            {
                return item.ShapeType;
            }

            public static implicit operator ShapeTypeDisplayItem(ShapeType shapeType)
            {
                return new ShapeTypeDisplayItem(shapeType);
            }

            public static bool operator ==(ShapeTypeDisplayItem item1, ShapeTypeDisplayItem item2)
            {
                return item1.ShapeType == item2.ShapeType;
            }

            public static bool operator !=(ShapeTypeDisplayItem item1, ShapeTypeDisplayItem item2)
            {
                return !(item1 == item2);
            }

            public override bool Equals(object obj)
            {
                ShapeTypeDisplayItem item;
                // Any object that is not a ShapeTypeDisplayItem is unequal, including a boxed raw
                // ShapeType with the same value.
                if (obj is ShapeTypeDisplayItem)
                {
                    item = (ShapeTypeDisplayItem)obj;
                }
                else
                {
                    return false;
                }

                return item.ShapeType == ShapeType;
            }

            public override int GetHashCode()
            {
                // The hash depends only on ShapeType, which keeps it consistent with Equals.
                return HashHelper.GetHashCode(ShapeType);
            }
        }

        /// <summary>
        /// Turns a ShapeType or a ShapeTypeDisplayItem into HTML text made of an image tag, a space
        /// and a label. Any other input gives an empty string.
        /// </summary>
        private class ShapeTypeFormatter : Formatter
        {
            /// <summary>
            /// Formats the value.
            /// </summary>
            public override string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // A null value, such as an empty combo, shows no text at all.
                if (arg == null)
                {
                    return string.Empty;
                }

                ShapeType shapeType;

                if (arg is ShapeType)
                {
                    shapeType = (ShapeType)arg;
                }
                else if (arg is ShapeTypeDisplayItem)
                {
                    var shapeTypeDisplayItem = (ShapeTypeDisplayItem)arg;
                    // The implicit conversion unwraps the item into its ShapeType.
                    shapeType = shapeTypeDisplayItem;
                }
                else
                {
                    return string.Empty;
                }

                // For example, Polygon becomes the Shape_Polygon image tag followed by " Polygon".
                // A value with no case of its own gets the blank image and the value's string
                // form.
                switch (shapeType)
                {
                    case ShapeType.None:
                        return DxHtmlTools.AppendImageTag("", ImageType.Blank, DxHtmlTools.ImageVerticalAlignment.Default, default(System.Drawing.Size)) + " " + "Default";
                    case ShapeType.Rectangle:
                        return DxHtmlTools.AppendImageTag("", ImageType.Shape_Rectangle, DxHtmlTools.ImageVerticalAlignment.Default, default(System.Drawing.Size)) + " " + "Rectangle";
                    case ShapeType.Polygon:
                        return DxHtmlTools.AppendImageTag("", ImageType.Shape_Polygon, DxHtmlTools.ImageVerticalAlignment.Default, default(System.Drawing.Size)) + " " + "Polygon";
                    default:
                        return DxHtmlTools.AppendImageTag("", ImageType.Blank, DxHtmlTools.ImageVerticalAlignment.Default, default(System.Drawing.Size)) + " " + string.Format("{0}", shapeType);
                }
            }

            /// <summary>
            /// One shared, stateless instance serves both the display format and every item's
            /// ToString.
            /// </summary>
            public static readonly ShapeTypeFormatter Instance = new ShapeTypeFormatter();
        }
    }
}
