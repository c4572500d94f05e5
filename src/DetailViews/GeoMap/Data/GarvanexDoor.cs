/*
 * Wraps a geographic-map door and binds it to a MapItem record. Initialize sets the title and
 * restores saved UI data, and UpdateCSObject writes the UI data back. A door made with the
 * parameterless constructor starts with its status marked locked and closed. The private
 * properties class gives the property grid one icon-and-colour editor per door state. Each editor
 * is seeded from the door's bitmap info, with a built-in default as fallback, and writes a fresh
 * bitmap info back to the door whenever it changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using CentralServer;
using Clt.DomainResources;
using Garvanex.Controls;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Utililities;
using Csc.Maps;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using Garvanex.Shell.Views.DetailViews.Shared.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using SharpDX;

using Color = System.Drawing.Color;
using D2DHelpers = Csc.D2D.HelpersD2D;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    using Properties = Garvanex.Shell.Properties.Resources;

    public class GarvanexDoor : Csc.D2D.Maps.Door, ICscMapObject
    {
        public bool IsCloneable { get; } = true;

        /// <summary>
        /// Only this constructor sets these bits; the copy constructor leaves the status to the
        /// base copy.
        /// </summary>
        public GarvanexDoor() 
        {
            AccessControlItemStatusValue.SetBit(AccessControlStatusBitIndexes.DoorLocked);
            AccessControlItemStatusValue.SetBit(AccessControlStatusBitIndexes.DoorClosed);
        }

        /// <summary>
        /// Used by Clone. The copy takes other's default title and MapItem, so its linked id and
        /// title read from the same record.
        /// </summary>
        public GarvanexDoor(GarvanexDoor other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
        }

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Needs MapItem set by Initialize or the copy constructor. A write also refreshes Title.
        /// </summary>
        public int LinkedResourceId
        {
            get => MapItem.LinkedResourceId;
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        /// <summary>
        /// MapItem is set first because UpdateTitle reads it. The default title is numbered one
        /// higher than the count of doors that data returns, so it is 3 when there are two. Blank
        /// UI data returns early and leaves the defaults in place.
        /// </summary>
        public void Initialize(Csc.D2D.Maps.MapData data, MapItem mapItem)
        {
            MapItem = mapItem;

            DefaultTitle = String.Format(Csc.Maps.Properties.Resources.Door_DefaultTitle_Format,
                data.GetAllItems().OfType<Csc.D2D.Maps.Door>().Count() + 1);

            UpdateTitle();

            if (String.IsNullOrWhiteSpace(mapItem.UIData))
                return;

            SetUiData(data, mapItem.UIData);
        }

        #region IGarvanexMapObject

        public ICSObject CSObject
        {
            get => MapItem;
        }

        /// <summary>
        /// Only the UI state is written back; the door carries no tracking flag.
        /// </summary>
        public void UpdateCSObject(Csc.D2D.Maps.MapData scene)
        {
            MapItem.UIData = this.GetUiData(scene);
        }

        #endregion

        public override object Clone()
        {
            return new GarvanexDoor(this);
        }

        protected override Csc.D2D.IUiProperties CreateUiProperties()
        {
            return new GarvanexGeoDoorUiProperties(this);
        }

        /// <summary>
        /// A non-zero linked resource id is shown through the resource display name formatter. Zero
        /// falls back to DefaultTitle.
        /// </summary>
        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != 0
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

        /// <summary>
        /// Property-grid view of a door. The constructor builds six state editors, pairing each
        /// BitmapInfoUiPropertiesN with the door's BitmapInfoN and with DefaultBitmapInfos[N] as
        /// its fallback.
        /// </summary>
        private class GarvanexGeoDoorUiProperties : GarvanexUiMapIconItemProperties<GarvanexDoor>
        {
            public GarvanexGeoDoorUiProperties(GarvanexDoor owner) : base(owner)
            {
                // ReSharper disable VirtualMemberCallInContructor
                BitmapInfoUiProperties1 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties1, Owner.BitmapInfo1, Csc.D2D.Maps.Door.DefaultBitmapInfos[1]);

                // Each handler captures its own BitmapInfoN setter, so an edit in one editor
                // updates only that state's bitmap.
                BitmapInfoUiProperties1.PropertyChanged += (o, e)
                    => UpdateBitmapInfo((BitmapInfoUiProperties) o, x => Owner.BitmapInfo1 = x);

                BitmapInfoUiProperties2 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties2, Owner.BitmapInfo2, Csc.D2D.Maps.Door.DefaultBitmapInfos[2]);

                BitmapInfoUiProperties2.PropertyChanged += (o, e)
                    => UpdateBitmapInfo((BitmapInfoUiProperties) o, x => Owner.BitmapInfo2 = x);

                BitmapInfoUiProperties3 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties3, Owner.BitmapInfo3, Csc.D2D.Maps.Door.DefaultBitmapInfos[3]);

                BitmapInfoUiProperties3.PropertyChanged += (o, e)
                    => UpdateBitmapInfo((BitmapInfoUiProperties) o, x => Owner.BitmapInfo3 = x);

                BitmapInfoUiProperties4 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties4, Owner.BitmapInfo4, Csc.D2D.Maps.Door.DefaultBitmapInfos[4]);

                BitmapInfoUiProperties4.PropertyChanged += (o, e)
                    => UpdateBitmapInfo((BitmapInfoUiProperties) o, x => Owner.BitmapInfo4 = x);

                BitmapInfoUiProperties5 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties5, Owner.BitmapInfo5, Csc.D2D.Maps.Door.DefaultBitmapInfos[5]);

                BitmapInfoUiProperties5.PropertyChanged += (o, e)
                    => UpdateBitmapInfo((BitmapInfoUiProperties) o, x => Owner.BitmapInfo5 = x);

                BitmapInfoUiProperties6 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties6, Owner.BitmapInfo6, Csc.D2D.Maps.Door.DefaultBitmapInfos[6]);

                BitmapInfoUiProperties6.PropertyChanged += (o, e)
                    => UpdateBitmapInfo((BitmapInfoUiProperties) o, x => Owner.BitmapInfo6 = x);
                // ReSharper restore VirtualMemberCallInContructor
            }

            /// <summary>
            /// Keeps the stored id only when it is non-blank and present in the bitmap cache;
            /// otherwise the editor shows the default's id. A null colour becomes Color.Empty.
            /// </summary>
            private void SetBitmapInfo(BitmapInfoUiProperties p, Csc.D2D.BitmapInfo info, Csc.D2D.BitmapInfo defaultInfo)
            {
                p.IconId = !String.IsNullOrWhiteSpace(info.Id) && UiGlobals.BitmapCache.ContainsKey(info.Id)
                    ? info.Id
                    : defaultInfo.Id;

                p.IconColor = info.Color?.ToColor() ?? Color.Empty;
            }

            /// <summary>
            /// Builds a new BitmapInfo from the editor, mapping Color.Empty back to a null colour,
            /// passes it to the owner's setter and then calls OnUpdated. Because the whole editor
            /// state is written, a fallback id shown by SetBitmapInfo is saved to the owner on the
            /// first edit.
            /// </summary>
            private void UpdateBitmapInfo(BitmapInfoUiProperties source, Action<Csc.D2D.BitmapInfo> updater)
            {
                SharpDX.Color? color = source.IconColor.IsEmpty ? (SharpDX.Color?) null : source.IconColor.ToColor();
                var info = new Csc.D2D.BitmapInfo(source.IconId, color);

                updater(info);

                OnUpdated();
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexDoorUiProperties_LinkedResource), ResourceType = typeof(Properties),
                Order = 200)]
            [EditorControl(typeof(CustomRepositoryItem<DoorIdEditor>), true, true, DefaultBoolean.Default,
                DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                get => Owner.LinkedResourceId;
                set => Owner.LinkedResourceId = value;
            }

            /// <summary>
            /// The single icon id and colour are hidden from the grid; the per-state editors below
            /// take their place.
            /// </summary>
            [Browsable(false)]
            public override string IconId
            {
                get => base.IconId;
                set => base.IconId = value;
            }

            [Browsable(false)]
            public override Color IconColor
            {
                get => base.IconColor;
                set => base.IconColor = value;
            }

            /// <summary>
            /// The grid orders these editors by Order, not by property number: 2 closed, 1 open, 5
            /// unknown, 3 locked, 4 unlocked, 6 lock unknown.
            /// </summary>
            [Category("Appearance")]
            [Display(Name = "Door closed", Order = 1000)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties2 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door open", Order = 1100)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties1 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door unknown", Order = 1200)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties5 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door locked", Order = 1300)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties3 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door unlocked", Order = 1400)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties4 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Lock unknown", Order = 1500)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties6 { get; private set; }

            [Category("Appearance")]
            [Display(Name = nameof(Properties.UiProperties_Coordinate), ResourceType = typeof(Properties),
                Order = 2000)]
            [UsedImplicitly]
            [NotifyPropertyChanged(false)]
            public GeoCoordinate Coordinate
            {
                // Converts between the scene location and a geographic coordinate using the scene
                // bounds, so both directions need SceneData.
                get => Owner.Location.PointToGeoCoordinate(Owner.SceneData.Bounds);
                set
                {
                    var point = value.GeoCoordinateToPoint(Owner.SceneData.Bounds);
                    Owner.Location = point;
                }
            }
        }
    }
}
