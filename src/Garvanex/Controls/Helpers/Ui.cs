using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The console's usual settings of trees and cell editors.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Named looks of trees and grids.
        /// </summary>
        public enum ControlStyles
        {
            Default,
            CompactTreeGridStyle
        }

        /// <summary>
        /// Gives a control made in code the look its style settings ask for: titles and captions
        /// bold, descriptions and hints in the disabled-text colour.
        /// </summary>
        public static void ApplyControlStyle(this Control control)
        {
            var properties = (control as ICscControl)?.CscControlProperties;
            if (properties == null)
                return;
            switch (properties.ControlStyle)
            {
                case ControlStyleKind.Title:
                case ControlStyleKind.Caption:
                case ControlStyleKind.Header:
                case ControlStyleKind.PageCaption:
                case ControlStyleKind.SectionTitle:
                    control.Font = new Font(control.Font, FontStyle.Bold);
                    break;
                case ControlStyleKind.Description:
                case ControlStyleKind.Hint:
                case ControlStyleKind.HintLabel:
                case ControlStyleKind.TinyNote:
                    control.ForeColor = UiGlobals.DisabledTextColor;
                    break;
            }
        }

        /// <summary>
        /// Scales a control made in code by the factor its container was scaled by when it was
        /// laid out for the screen's font size (nothing when there is no container or no scaling).
        /// </summary>
        public static void ScaleToContainer(this Control control, Control container = null)
        {
            var scaled = (container ?? control.Parent) as ContainerControl;
            if (scaled == null || scaled.AutoScaleDimensions.Width <= 0 || scaled.AutoScaleDimensions.Height <= 0)
                return;
            var factor = new SizeF(
                scaled.CurrentAutoScaleDimensions.Width / scaled.AutoScaleDimensions.Width,
                scaled.CurrentAutoScaleDimensions.Height / scaled.AutoScaleDimensions.Height);
            if (factor.Width != 1F || factor.Height != 1F)
                control.Scale(factor);
        }

        /// <summary>
        /// Gives a tree one of the named looks: the compact look has no indicator, no header
        /// lines and low rows.
        /// </summary>
        public static void ApplyUiStyle(this TreeList treeList, ControlStyles style)
        {
            DefaultUi(treeList);
            if (style == ControlStyles.CompactTreeGridStyle)
            {
                treeList.OptionsView.ShowHorzLines = false;
                treeList.OptionsView.ShowVertLines = false;
                treeList.RowHeight = 18;
            }
        }

        /// <summary>
        /// Lets <paramref name="edit"/> show HTML-formatted text with the <paramref name="images"/> it names.
        /// </summary>
        public static RepositoryItem AllowHtmlDraw(this RepositoryItem edit, ImageCollection images)
        {
            edit.AllowHtmlDraw = DefaultBoolean.True;
            edit.HtmlImages = images;
            return edit;
        }

        /// <summary>
        /// The look of every console drop-down grid: rows without group panel, indicator or column
        /// headers; typed text filters the rows as <paramref name="popupFilterMode"/> says.
        /// </summary>
        public static RepositoryItemGridLookUpEdit DefaultUi(this RepositoryItemGridLookUpEdit properties,
            PopupFilterMode popupFilterMode = PopupFilterMode.Contains)
        {
            properties.PopupFilterMode = popupFilterMode;
            properties.View.OptionsView.ShowGroupPanel = false;
            properties.View.OptionsView.ShowIndicator = false;
            properties.View.OptionsView.ShowColumnHeaders = false;
            return properties;
        }

        /// <summary>
        /// The look of every console tree: no indicator, columns built by the view, read-only cells.
        /// </summary>
        public static TreeList DefaultUi(this TreeList treeList)
        {
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsBehavior.Editable = false;
            return treeList;
        }

        public static TreeList SingleSelect(this TreeList treeList)
        {
            treeList.OptionsSelection.MultiSelect = false;
            return treeList;
        }

        /// <summary>Cells cannot be edited.</summary>
        public static TreeList Readonly(this TreeList treeList)
        {
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.ReadOnly = true;
            return treeList;
        }

        public static TreeList MultiSelect(this TreeList treeList)
        {
            treeList.OptionsSelection.MultiSelect = true;
            return treeList;
        }

        /// <summary>Shows every column caption in capitals.</summary>
        public static TreeList CapitalizeColumnCaptions(this TreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
            {
                if (column.Caption != null)
                    column.Caption = column.Caption.ToUpperInvariant();
            }
            return treeList;
        }
    }
}
