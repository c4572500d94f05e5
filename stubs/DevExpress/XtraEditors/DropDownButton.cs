// Stand-in for DevExpress XtraEditors DropDownButton: a button with an arrow; clicking (or the arrow part of a split button or of a shown arrow) raises ShowDropDownControl and shows its DropDownControl under the button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;

        public event ShowDropDownControlEventHandler ShowDropDownControl;

        public event EventHandler ArrowButtonClick;

        public IDXDropDownControl DropDownControl { get; set; }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public bool ActAsDropDown { get; set; } = true;

        public IDXMenuManager MenuManager { get; set; }

        public bool IsArrowButtonContainsCursor => (DropDownArrowStyle == DropDownArrowStyle.SplitButton || DropDownArrowStyle == DropDownArrowStyle.Show) && PointToClient(Cursor.Position).X >= Width - ArrowWidth;

        /// <summary>Shows the drop-down under the button, after ShowDropDownControl handlers had their say.</summary>
        public void ShowDropDown()
        {
            var e = new ShowDropDownControlEventArgs(DropDownControl);
            ShowDropDownControl?.Invoke(this, e);
            e.DropDownControl?.Show(MenuManager ?? new SkinMenuManager(UserLookAndFeel.Default), this, new Point(0, Height));
        }

        public void HideDropDown() => DropDownControl?.Hide();

        protected override void OnClick(EventArgs e)
        {
            if (IsArrowButtonContainsCursor)
            {
                ArrowButtonClick?.Invoke(this, EventArgs.Empty);
                ShowDropDown();
                return;
            }
            base.OnClick(e);
            if (ActAsDropDown || DropDownArrowStyle != DropDownArrowStyle.SplitButton)
            {
                ShowDropDown();
            }
        }

        protected override void PaintContent(Graphics graphics, Rectangle bounds)
        {
            if (DropDownArrowStyle == DropDownArrowStyle.Hide)
            {
                base.PaintContent(graphics, bounds);
                return;
            }
            var arrowBounds = new Rectangle(bounds.Right - ArrowWidth, bounds.Y, ArrowWidth, bounds.Height);
            bounds.Width -= ArrowWidth;
            base.PaintContent(graphics, bounds);
            TextRenderer.DrawText(graphics, "\u25BE", Font, arrowBounds, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
