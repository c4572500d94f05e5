using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;

namespace Garvanex.Controls.Grids.CustomTreeList
{
    /// <summary>
    /// Column of a console tree; with <see cref="ForceUpperCaseCaption"/> set its caption shows in
    /// capitals.
    /// </summary>
    public class CscTreeListColumn : TreeListColumn
    {
        private bool _forceUpperCaseCaption;

        [DefaultValue(false)]
        public bool ForceUpperCaseCaption
        {
            get { return _forceUpperCaseCaption; }
            set
            {
                _forceUpperCaseCaption = value;
                if (value && Caption != null)
                    Caption = Caption.ToUpperInvariant();
            }
        }
    }
}
