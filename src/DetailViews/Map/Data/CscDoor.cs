/*
 * Wraps a door map element so it can be loaded from and saved to a server-side MapItem and edited
 * in the property grid, with one icon per door and lock state. Initialize must run before
 * LinkedResourceId or UpdateCSObject, as MapItem is null until then. Initialize restores saved UI
 * data from MapItem.UIData and UpdateCSObject writes it back, while UpdateTitle keeps Title in
 * step with the linked resource id. The nested properties class replaces the single icon editors
 * with six per-state icon editors, each seeded from the owner's bitmap info and writing edits
 * straight back to it.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CentralServer;
using Clt.DomainResources;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Csc.Maps;
using Garvanex.Shell.Views.DetailViews.Shared.Editors;
using DefaultBoolean = DevExpress.Utils.DefaultBoolean;
using Grids = Garvanex.Controls.Grids;
using MapItem = CentralServer.MapItem;
using UiGlobals = Garvanex.Controls.UiGlobals;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    public class CscDoor : Door, ICscMapObject
    {
        #region Public Properties

        public new bool IsCloneable { get; } = true;

        #endregion //Properties

        #region Constructors

        public CscDoor()
        {
            // A fresh door starts with the locked and closed status bits set; the copy constructor
            // skips these calls and keeps whatever base(other) sets.
            AccessControlItemStatusValue.SetBit(AccessControlStatusBitIndexes.DoorLocked);
            AccessControlItemStatusValue.SetBit(AccessControlStatusBitIndexes.DoorClosed);
        }

        public CscDoor(CscDoor other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            // The copy shares the source's MapItem reference, so both elements read and write the
            // same linked id and UI data.
            MapItem      = other.MapItem;
        }

        #endregion //Constructors

        #region ICscMapObject Members

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        public ICSObject CSObject => MapItem;

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem      = mapItem;
            // Counts every Door in the scene, not only CscDoor, so with three doors already
            // present the format receives 4.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.Door_DefaultTitle_Format, data.GetAllItems().OfType<Door>().Count() + 1);

            UpdateTitle();

            // Blank UI data means nothing was saved yet, so the constructor defaults such as the
            // locked and closed bits stay in place.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return;
            }

            SetUiData(data, mapItem.UIData);
        }

        public void UpdateCSObject(MapData scene) { MapItem.UIData = GetUiData(scene); }

        #endregion //ICscMapObject Members

        #region Clone

        public override object Clone() { return new CscDoor(this); }

        #endregion //Clone

        #region UiProperties

        protected override IUiProperties CreateUiProperties() { return new CscDoorUiProperties(this); }

        #endregion //UiProperties

        #region Private Methods

        private void UpdateTitle()
        {
            // A nonzero id shows the resource's display name; zero falls back to the numbered
            // DefaultTitle.
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        #endregion //Private Methods

        #region CscDoorUiProperties

        private class CscDoorUiProperties : GarvanexUiMapIconItemProperties<CscDoor>
        {
            #region Constructors

            /// <summary>
            /// Each of the six blocks pairs BitmapInfoUiPropertiesN with owner.BitmapInfoN and
            /// Door.DefaultBitmapInfos[N]; the handler captures owner, so a grid edit to any entry
            /// is written to the matching door bitmap.
            /// </summary>
            public CscDoorUiProperties(CscDoor owner) : base(owner)
            {
                BitmapInfoUiProperties1 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties1, owner.BitmapInfo1, Door.DefaultBitmapInfos[1]);
                BitmapInfoUiProperties1.PropertyChanged += (o, e) => UpdateBitmapInfo((BitmapInfoUiProperties)o, x => owner.BitmapInfo1 = x);

                BitmapInfoUiProperties2 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties2, owner.BitmapInfo2, Door.DefaultBitmapInfos[2]);
                BitmapInfoUiProperties2.PropertyChanged += (o, e) => UpdateBitmapInfo((BitmapInfoUiProperties)o, x => owner.BitmapInfo2 = x);

                BitmapInfoUiProperties3 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties3, owner.BitmapInfo3, Door.DefaultBitmapInfos[3]);
                BitmapInfoUiProperties3.PropertyChanged += (o, e) => UpdateBitmapInfo((BitmapInfoUiProperties)o, x => owner.BitmapInfo3 = x);

                BitmapInfoUiProperties4 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties4, owner.BitmapInfo4, Door.DefaultBitmapInfos[4]);
                BitmapInfoUiProperties4.PropertyChanged += (o, e) => UpdateBitmapInfo((BitmapInfoUiProperties)o, x => owner.BitmapInfo4 = x);

                BitmapInfoUiProperties5 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties5, owner.BitmapInfo5, Door.DefaultBitmapInfos[5]);
                BitmapInfoUiProperties5.PropertyChanged += (o, e) => UpdateBitmapInfo((BitmapInfoUiProperties)o, x => owner.BitmapInfo5 = x);

                BitmapInfoUiProperties6 = new BitmapInfoUiProperties();
                SetBitmapInfo(BitmapInfoUiProperties6, owner.BitmapInfo6, Door.DefaultBitmapInfos[6]);
                BitmapInfoUiProperties6.PropertyChanged += (o, e) => UpdateBitmapInfo((BitmapInfoUiProperties)o, x => owner.BitmapInfo6 = x);
            }

            private void SetBitmapInfo(BitmapInfoUiProperties p, BitmapInfo info, BitmapInfo defaultInfo)
            {
                // An id is kept only when it is non-blank and present in the bitmap cache;
                // otherwise the state's default id is shown, so an id missing from the cache
                // displays as the default icon.
                p.IconId    = !string.IsNullOrWhiteSpace(info.Id) && UiGlobals.BitmapCache.ContainsKey(info.Id) ? info.Id : defaultInfo.Id;
                // No stored color maps to Color.Empty, which UpdateBitmapInfo turns back into
                // null.
                p.IconColor = info.Color?.ToColor() ?? System.Drawing.Color.Empty;
            }

            private void UpdateBitmapInfo(BitmapInfoUiProperties source, System.Action<BitmapInfo> updater)
            {
                // Rebuilds the whole BitmapInfo from the editor, so id and color are written
                // together; if SetBitmapInfo replaced an uncached id with the default, changing
                // only the color also saves that default id.
                var color = source.IconColor.IsEmpty ? (SharpDX.Color?)null : source.IconColor.ToColor();
                var id    = source.IconId;
                var info  = new BitmapInfo(id, color);

                updater(info);
                // Runs after the owner's bitmap has been replaced, so listeners see the new value.
                OnUpdated();
            }

            #endregion //Constructors

            #region Public Properties

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.Resources.GarvanexDoorUiProperties_LinkedResource), ResourceType = typeof(Properties.Resources), Order = 200)]
            [EditorControl(typeof(CustomRepositoryItem<Editors.ResourceIdEditor.DoorIdEditor>),
                                                    true,
                                                    true,
                                                    DefaultBoolean.Default,
                                                    DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                set { Owner.LinkedResourceId = value; }
            }

            /// <summary>
            /// Hidden from the grid so the single icon editors give way to the six per-state
            /// entries below; getter and setter just pass through to the base.
            /// </summary>
            [Browsable(false)]
            public override string IconId
            {
                get { return base.IconId; }
                set { base.IconId = value; }
            }

            [Browsable(false)]
            public override System.Drawing.Color IconColor
            {
                get { return base.IconColor; }
                set { base.IconColor = value; }
            }

            #region BitmapInfoUiProperties

            /// <summary>
            /// The grid orders these by Display Order, not by declaration or by the numeric suffix;
            /// the suffix only ties each entry to owner.BitmapInfoN, so Door closed edits
            /// BitmapInfo2 and Door open edits BitmapInfo1.
            /// </summary>
            [Category("Appearance")]
            [Display(Name = "Door closed", Order = 1000)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties2 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door open", Order = 1100)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties1 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door unknown", Order = 1200)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties5 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door locked", Order = 1300)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties3 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Door unlocked", Order = 1400)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties4 { get; private set; }

            [Category("Appearance")]
            [Display(Name = "Lock unknown", Order = 1500)]
            [UsedImplicitly]
            [EditorControl(typeof(CustomRepositoryItem<BitmapInfoEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.False)]
            public BitmapInfoUiProperties BitmapInfoUiProperties6 { get; private set; }

            #endregion //BitmapInfoUiProperties
            #endregion //Properties
        }

        #endregion //CscDoorUiProperties
    }
}
