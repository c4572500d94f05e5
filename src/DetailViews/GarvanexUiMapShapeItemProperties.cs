using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Views.DetailViews.Shared.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Provide an expandable interface for var things.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	internal class GarvanexUiMapShapeItemProperties<T> : UiProperties<T> where T : MapShapeItem
	{
        #region Methods

        /// <summary>
        /// Writes the locally held outline, color and alpha values back to the owner; the direct
        /// properties below write to the owner immediately and are not involved here.
        /// </summary>
        public override void UpdateOwner()
        {
            base.UpdateOwner();

            // A disabled toggle clears the owner's outline to null rather than storing the last
            // chosen color.
            Owner.TitleOutlineColor = TitleOutlineColor.Enabled
                ? HelpersD2D.ToColor(TitleOutlineColor.Color)
                : (SharpDX.Color?) null;

            Owner.OutlineColor = OutlineColor.Enabled
                ? HelpersD2D.ToColor(OutlineColor.Color)
                : (SharpDX.Color?) null;

            // Color.Empty stands for "no color set" and is stored as null on the owner.
            Owner.Color = Color.IsEmpty
                ? (SharpDX.Color?) null
                : HelpersD2D.ToColor(Color);

            // The 0–100 percentage is stored on the owner as a 0–1 fraction, e.g. 40 becomes 0.4.
            Owner.ColorAlpha = Alpha / 100f;
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Copies the owner's nullable values into editable fields; UpdateOwner performs the
        /// reverse mapping, so the two must stay in step.
        /// </summary>
        public GarvanexUiMapShapeItemProperties(T owner) : base(owner)
		{
		    // When the owner has no outline, the toggle starts disabled with LightGray as the
		    // color offered if the user enables it.
		    TitleOutlineColor = new ToggleColorUiProperties
		    {
		        Color = Owner.TitleOutlineColor.HasValue
		            ? HelpersD2D.ToColor(Owner.TitleOutlineColor.GetValueOrDefault())
		            : System.Drawing.Color.LightGray,
		        Enabled = Owner.TitleOutlineColor.HasValue
		    };

		    OutlineColor = new ToggleColorUiProperties
		    {
		        Color = Owner.OutlineColor.HasValue
		            ? HelpersD2D.ToColor(Owner.OutlineColor.GetValueOrDefault())
		            : System.Drawing.Color.LightGray,
		        Enabled = Owner.OutlineColor.HasValue
		    };

            Color = Owner.Color.HasValue
                ? HelpersD2D.ToColor(Owner.Color.GetValueOrDefault())
                : System.Drawing.Color.Empty;

            // Reverses the fraction stored by UpdateOwner, e.g. 0.4 becomes 40.
            Alpha = (int)System.Math.Round(Owner.ColorAlpha * 100);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_Title",
			ResourceType = typeof(Properties.Resources),
			Order = 100)]
        [UsedImplicitly]
        public virtual string Title
        {
            get { return Owner.Title; }
        }

		/// <summary>
		/// Gets or sets a value indicating whether [show title].
		/// </summary>
		/// <value>
		///   <c>true</c> if [show title]; otherwise, <c>false</c>.
		/// </value>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_ShowTitle",
			ResourceType = typeof(Properties.Resources),
			Order = 200)]
		[EditorControl(typeof(RepositoryItemCheckEdit), false, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		public bool ShowTitle
		{
			get { return Owner.ShowTitle; }
			set
			{
				Owner.ShowTitle = value;
				OnUpdated();
			}
		}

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
			Order = 300)]
		[EditorControl(typeof(Controls.Controls.CscRepositoryItemSolidColorEdit), true, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		public virtual System.Drawing.Color TitleColor
		{
			// A null owner color is shown as Color.Empty, and an Empty value written back clears
			// it to null.
			get { return Owner.TitleColor.HasValue ? HelpersD2D.ToColor(Owner.TitleColor.Value) : System.Drawing.Color.Empty; }
			set
			{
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
		[Category("Appearance")]
		[Display(
			Name = "UiProperties_TextScale",
			ResourceType = typeof(Properties.Resources),
			Order = 400)]
		[UsedImplicitly]
		[EditorControl(typeof(ScaleEditor), true, true,
				DefaultBoolean.Default, DefaultBoolean.Default)]
		public virtual int TextScale
		{
			// Scale factor shown as a percentage, e.g. 1.25 becomes 125, rounded to the nearest
			// whole percent.
			get { return (int) System.Math.Round(((MapItem) Owner).TextScale*100.0); }
			set
			{
				((MapItem) Owner).TextScale = System.Math.Round((value/100.0), 2);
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
			Order = 500)]
        [UsedImplicitly]
        public ToggleColorUiProperties TitleOutlineColor { get; set; }

        /// <summary>
        /// Gets or sets the type of the shape.
        /// </summary>
        /// <value>
        /// The type of the shape.
        /// </value>
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_Shape",
            ResourceType = typeof(Properties.Resources), Order = 600)]
        [UsedImplicitly]
        [EditorControl(typeof(CustomRepositoryItem<ShapeTypeEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
        public ShapeType ShapeType
        {
            get { return Owner.ShapeType; }
            set
            {
                Owner.ShapeType = value;
                OnUpdated();
            }
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        [UsedImplicitly]
        [Category("Appearance")]
        [Display(
            Name = "GarvanexUiProperties_Color",
            ResourceType = typeof(Properties.Resources),
            Order = 700)]
        [EditorControl(typeof(Controls.Controls.CscRepositoryItemSolidColorEdit), true, true,
            DefaultBoolean.Default, DefaultBoolean.Default)]
        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// Gets or sets the alpha percentage (expected range: 0 to 100).
        /// </summary>
        /// <value>
        /// The alpha.
        /// </value>
        [UsedImplicitly]
        [Category("Appearance")]
        [Display(
			Name = "GarvanexUiProperties_Opacity",
			ResourceType = typeof(Properties.Resources),
			Order = 701)]
        [EditorControl(typeof(CustomRepositoryItem<OpacityTrackBarEditor>), true, true,
            DefaultBoolean.Default, DefaultBoolean.True)]
        [NotifyParentProperty(true)]
        public int Alpha { get; set; }

        /// <summary>
        /// Display the <see cref="OutlineColor"/> setting.
        /// </summary>
        [Category("Appearance")]
        [Display(
			Name = "GarvanexUiProperties_Outline",
			ResourceType = typeof(Properties.Resources),
			Order = 800)]
        [UsedImplicitly]
        public ToggleColorUiProperties OutlineColor { get; set; }

		/// <summary>
		/// Indicator whether to make the item scale with the map zoom level or to keep its original scale.
		/// </summary>
		/// <value>
		///   <c>true</c> if [lock scale]; otherwise, <c>false</c>.
		/// </value>
		[Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_LockScale",
			ResourceType = typeof(Properties.Resources),
			Order = 900)]
		[UsedImplicitly]
		[EditorControl(typeof(RepositoryItemCheckEdit), false, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		public bool LockScale
		{
			// A nonzero LockScale means locked; the stored value is the zoom level captured when
			// the lock was set.
			get { return ((MapItem) Owner).LockScale != 0; }
			// Locking stores the scene's current RelativeZoom; unlocking stores 0. This assumes
			// SceneData is an IScene and RelativeZoom is never 0.
			set { ((MapItem) Owner).LockScale = value ? ((IScene) Owner.SceneData).RelativeZoom : 0; }
		}

        #endregion
    }
}
