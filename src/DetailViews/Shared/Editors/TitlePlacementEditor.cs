using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.Helpers;
using Csc.D2D.Maps;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
    /// <summary>
    /// This is a lookup item for a TitlePlacement value. It is used as a repository item rather
    /// than a hosted control.
    /// </summary>
    internal class TitlePlacementEditor : CscRepositoryItemLookUpEdit, ICustomRepositoryItem, IPropertyGridItem
    {
        /// <summary>
        /// False until SetEditable(true) is called, so the editor starts out not editable.
        /// </summary>
        private bool _editable;

        public TitlePlacementEditor()
        {
            this.DefaultUi();
            // Configures the lookup to show and return LookupEntry items, matching the DataSource
            // below.
            this.FormatForLookupEntry();

            // The list order is the dropdown order, with Default first. The stored value is the
            // TitlePlacement and the label comes from resources.
            DataSource = new BindingList<LookupEntry<TitlePlacement>>
            {
                new LookupEntry<TitlePlacement>(TitlePlacement.Default, Resources.TitlePlacement_Default),
                new LookupEntry<TitlePlacement>(TitlePlacement.Bottom, Resources.TitlePlacement_Bottom),
                new LookupEntry<TitlePlacement>(TitlePlacement.Right, Resources.TitlePlacement_Right),
                new LookupEntry<TitlePlacement>(TitlePlacement.Top, Resources.TitlePlacement_Top),
                new LookupEntry<TitlePlacement>(TitlePlacement.Left, Resources.TitlePlacement_Left),
                new LookupEntry<TitlePlacement>(TitlePlacement.None, Resources.TitlePlacement_None),
            };
        }

        /// <summary>
        /// Returns whether or not editor allows editing
        /// </summary>
        public override bool Editable => _editable;

        /// <summary>
        /// Gets/sets if editor shows instance updates.
        /// </summary>
        /// <remarks>
        /// If false, the UpdateEditValue() method must be called to set the control data.
        /// If true, UpdateEditValue does not need to be called, instead the value will be
        /// set as the user types.
        /// </remarks>
        public bool IsInstantUpdate { get; set; }

        /// <summary>
        /// Method for setting if editor is editable.
        /// </summary>
        public void SetEditable(bool value)
        {
            _editable = value;
        }

        /// <summary>
        /// Method called by the property grid to set a reference to the property grid control.
        /// </summary>
        public void SetPropertyGrid(CscPropertyGridControl context)
        {
        }

        /// <summary>
        /// Method called by the property grid to set the detail level of the property grid.
        /// </summary>
        public void SetDetailLevel(DetailLevel detailLevel)
        {
        }
    }
}
