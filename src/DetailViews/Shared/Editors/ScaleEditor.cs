using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
    /// <summary>
    /// A lookup editor for selecting a scale percentage from 50% to 400%.
    /// </summary>
    internal class ScaleEditor : CscRepositoryItemLookUpEdit, ICustomRepositoryItem, IPropertyGridItem
    {
        /// <summary>
        /// False until SetEditable(true) is called, so the editor starts out not editable.
        /// </summary>
        private bool _editable;

        public ScaleEditor()
        {
            this.DefaultUi();
            this.FormatForLookupEntry();

            // There are fifteen steps of 25 from 50 to 400, stored as int percentages. A value
            // between steps, such as 110, matches no entry.
            DataSource = new BindingList<LookupEntry<int>>
            {
                new LookupEntry<int>(50, "50%"),
                new LookupEntry<int>(75, "75%"),
                new LookupEntry<int>(100, "100%"),
                new LookupEntry<int>(125, "125%"),
                new LookupEntry<int>(150, "150%"),
                new LookupEntry<int>(175, "175%"),
                new LookupEntry<int>(200, "200%"),
                new LookupEntry<int>(225, "225%"),
                new LookupEntry<int>(250, "250%"),
                new LookupEntry<int>(275, "275%"),
                new LookupEntry<int>(300, "300%"),
                new LookupEntry<int>(325, "325%"),
                new LookupEntry<int>(350, "350%"),
                new LookupEntry<int>(375, "375%"),
                new LookupEntry<int>(400, "400%"),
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
            // Editable reads this flag directly, so a change takes effect the next time the grid
            // queries it.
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
