// Stand-in for DevExpress XtraEditors MemoEdit: a multi-line text editor over a WinForms TextBox.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A multi-line editor whose text box takes Enter and a vertical scroll bar from the start,
    /// then ScrollBars, WordWrap, AcceptsReturn and AcceptsTab from RepositoryItemMemoEdit whenever
    /// settings are applied.
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
            // Mono's text box takes a one-line height again when its window is made; it fills the editor again.
            MaskBox.SizeChanged += (s, e) =>
            {
                if (MaskBox.Height != ClientSize.Height)
                {
                    PerformLayout();
                }
            };
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        public override string EditorTypeName => "MemoEdit";

        public string[] Lines
        {
            get => MaskBox.Lines;
            set => Text = string.Join(Environment.NewLine, value ?? new string[0]);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        protected override void ApplyTextBoxSettings()
        {
            base.ApplyTextBoxSettings();
            if (base.Properties is RepositoryItemMemoEdit properties)
            {
                MaskBox.Multiline = true;
                MaskBox.ScrollBars = properties.ScrollBars;
                MaskBox.WordWrap = properties.WordWrap;
                MaskBox.AcceptsReturn = properties.AcceptsReturn;
                MaskBox.AcceptsTab = properties.AcceptsTab;
            }
        }
    }
}
