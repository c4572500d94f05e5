using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using Garvanex.Shell.Views.DetailViews.Shared.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Provide an expandable interface for var things.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class GarvanexUiMapIconItemProperties<T> : UiProperties<T> where T : MapIconItem
    {
        #region Methods

        /// <summary>
        /// Writes the outline toggles back to the owner; a disabled toggle clears the outline to null.
        /// </summary>
        public override void UpdateOwner()
        {
            base.UpdateOwner();

            Owner.IconOutlineColor = IconOutlineColor.Enabled
                ? HelpersD2D.ToColor(IconOutlineColor.Color)
                : (SharpDX.Color?) null;

            Owner.TitleOutlineColor = TitleOutlineColor.Enabled
                ? HelpersD2D.ToColor(TitleOutlineColor.Color)
                : (SharpDX.Color?) null;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Outline toggles start disabled with LightGray when the owner has no value; UpdateOwner
        /// writes them back to the owner.
        /// </summary>
        public GarvanexUiMapIconItemProperties(T owner) : base(owner)
        {
            IconOutlineColor = new ToggleColorUiProperties
            {
                Color = Owner.IconOutlineColor.HasValue
                    ? HelpersD2D.ToColor(Owner.IconOutlineColor.GetValueOrDefault())
                    : System.Drawing.Color.LightGray,
                Enabled = Owner.IconOutlineColor.HasValue
            };

            TitleOutlineColor = new ToggleColorUiProperties
            {
                Color = Owner.TitleOutlineColor.HasValue
                    ? HelpersD2D.ToColor(Owner.TitleOutlineColor.GetValueOrDefault())
                    : System.Drawing.Color.LightGray,
                Enabled = Owner.TitleOutlineColor.HasValue
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_Title",
            ResourceType = typeof(Properties.Resources),
            Order = 100)]
        [UsedImplicitly]
        public virtual string Title
        {
            get { return ((MapItem) Owner).Title; }
        }

        /// <summary>
        /// Gets or sets the icon id.
        /// </summary>
        /// <value>The icon id.</value>
        [UsedImplicitly]
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_Icon",
            ResourceType = typeof(Properties.Resources),
            Order = 300)]
        [EditorControl(typeof(CustomRepositoryItem<DynamicIconEditor>), true, true,
             DefaultBoolean.Default, DefaultBoolean.Default)]
        public virtual string IconId
        {
            get
            {
                // Falls back to the default icon when the id is blank or not present in the bitmap
                // cache, so the editor always shows an icon that can be loaded.
                return !string.IsNullOrWhiteSpace(Owner.IconId) && Controls.UiGlobals.BitmapCache.ContainsKey(Owner.IconId)
                    ? Owner.IconId
                    : Owner.DefaultIconId;
            }
            set
            {
                // Choosing the default icon stores null, so the item keeps following its default
                // instead of pinning that id.
                if (value == Owner.DefaultIconId)
                    value = null;

                Owner.IconId = value;
                OnUpdated();
            }
        }

        /// <summary>
        /// Gets or sets the color of the icon.
        /// </summary>
        /// <value>
        /// The color of the icon.
        /// </value>
        [UsedImplicitly]
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_IconColor",
            ResourceType = typeof(Properties.Resources),
            Order = 400)]
        [EditorControl(typeof(Controls.Controls.CscRepositoryItemSolidColorEdit), true, true,
            DefaultBoolean.Default, DefaultBoolean.Default)]
        public virtual System.Drawing.Color IconColor
        {
            get
            {
                // A null owner icon color is shown as Color.Empty, and Empty written back clears it.
                return Owner.IconColor.HasValue ? HelpersD2D.ToColor(Owner.IconColor.Value) : System.Drawing.Color.Empty;
            }
            set
            {
                Owner.IconColor = value.IsEmpty ? (SharpDX.Color?) null : HelpersD2D.ToColor(value);
                OnUpdated();
            }
        }

        /// <summary>
        /// Gets or sets the icon scale percentage.
        /// </summary>
        /// <value>
        /// The icon scale.
        /// </value>
        [Category("Appearance")]
        [Display(
            Name = "UiProperties_IconScale",
            ResourceType = typeof(Properties.Resources),
            Order = 500)]
        [UsedImplicitly]
        [EditorControl(typeof(ScaleEditor), true, true,
            DefaultBoolean.Default, DefaultBoolean.Default)]
        public virtual int IconScale
        {
            // Icon scale factor shown as a percentage, e.g. 0.5 becomes 50.
            get { return (int)System.Math.Round(System.Math.Round(Owner.IconScale, 2) * 100.0); }
            set
            {
                // Stored as a factor rounded to two decimals, e.g. 150 becomes 1.5.
                Owner.IconScale = System.Math.Round(value / 100.0, 2);
                OnUpdated();
            }
        }

        /// <summary>
        /// Display the <see cref="IconOutlineColor"/> setting.
        /// </summary>
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_IconOutline",
            ResourceType = typeof(Properties.Resources),
            Order = 500)]
        [UsedImplicitly]
        public ToggleColorUiProperties IconOutlineColor { get; set; }

        /// <summary>
        /// Gets or sets the color of the title.  When empty, it will used the video wall default.
        /// </summary>
        /// <value>
        /// The color of the title.
        /// </value>
        [UsedImplicitly]
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_TitleColor",
            ResourceType = typeof(Properties.Resources),
            Order = 600)]
        [EditorControl(typeof(Controls.Controls.CscRepositoryItemSolidColorEdit), true, true,
            DefaultBoolean.Default, DefaultBoolean.Default)]
        public virtual System.Drawing.Color TitleColor
        {
            get { return Owner.TitleColor.HasValue ? HelpersD2D.ToColor(Owner.TitleColor.Value) : System.Drawing.Color.Empty; }
            set
            {
                // Setting Color.Empty clears the title color to null.
                Owner.TitleColor = value.IsEmpty ? (SharpDX.Color?) null : HelpersD2D.ToColor(value);
                OnUpdated();
            }
        }

        /// <summary>
        /// Gets or sets the text scale percentage (expected range 25 to 400).
        /// </summary>
        /// <value>
        /// The text scale.
        /// </value>
        [UsedImplicitly]
        [Category("Appearance")]
        [Display(
            Name = "UiProperties_TextScale",
            ResourceType = typeof(Properties.Resources),
            Order = 700)]
        [EditorControl(typeof(ScaleEditor), true, true,
              DefaultBoolean.Default, DefaultBoolean.Default)]
        public virtual int TextScale
        {
            // Same percentage conversion as IconScale, applied to the shared MapItem.TextScale.
            get { return (int)System.Math.Round(System.Math.Round(((MapItem) Owner).TextScale, 2) * 100.0); }
            set
            {
                ((MapItem) Owner).TextScale = System.Math.Round((value / 100.0), 2);
                OnUpdated();
            }
        }

        /// <summary>
        /// Display the <see cref="TitleOutlineColor"/> setting.
        /// </summary>
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_TitleOutline",
            ResourceType = typeof(Properties.Resources),
            Order = 800)]
        [UsedImplicitly]
        [NotifyParentProperty(true)]
        public ToggleColorUiProperties TitleOutlineColor { get; set; }

        /// <summary>
        /// Gets or sets the title placement for the icon.
        /// </summary>
        /// <value>
        /// The title placement.
        /// </value>
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_TitlePlacement",
            ResourceType = typeof(Properties.Resources),
            Order = 810)]
        [EditorControl(typeof(TitlePlacementEditor), true, true, DefaultBoolean.Default, DefaultBoolean.Default)]
        [UsedImplicitly]
        public virtual TitlePlacement TitlePlacement
        {
            get { return Owner.TitlePlacement; }
            set
            {
                Owner.TitlePlacement = value;
                OnUpdated();
            }
        }
        #endregion
    }
}
