// Stand-in for DevExpress XtraGrid.Columns OptionsColumn: what the user may do with a column (edit, sort, move, size...).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;

        public bool AllowMove { get; set; } = true;

        public bool AllowSize { get; set; } = true;

        public bool AllowShowHide { get; set; } = true;

        public bool AllowMoveToCustomizationForm { get; set; } = true;

        public bool ShowInCustomizationForm { get; set; } = true;

        public bool ShowInExpressionEditor { get; set; } = true;

        public bool ShowCaption { get; set; } = true;

        public bool FixedWidth { get; set; }

        public DefaultBoolean Printable { get; set; } = DefaultBoolean.Default;

        /// <summary>
        /// Assign leaves AllowMoveToCustomizationForm, ShowInExpressionEditor and ShowCaption
        /// unchanged, while DevExpress copies every option.
        /// </summary>
        public void Assign(OptionsColumn options)
        {
            AllowEdit = options.AllowEdit;
            AllowFocus = options.AllowFocus;
            ReadOnly = options.ReadOnly;
            AllowSort = options.AllowSort;
            AllowGroup = options.AllowGroup;
            AllowMove = options.AllowMove;
            AllowSize = options.AllowSize;
            AllowShowHide = options.AllowShowHide;
            ShowInCustomizationForm = options.ShowInCustomizationForm;
            FixedWidth = options.FixedWidth;
            Printable = options.Printable;
        }
    }
}
