using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    partial class ItemListEditorDialogView
    {
        protected CscSimpleButton _cancelButton;
        protected CscSimpleButton _okButton;
        protected internal CscFlowLayoutPanel RightCommandPanel;
        private System.ComponentModel.IContainer components;
        private CscViewHeaderControl _header;
        private CscViewFooterControl _footer;
        private ItemListEditorView _listEditor;
        private CscTableLayoutPanel cscTableLayoutPanel1;
        private CscTableLayoutPanel _captionTable;
        private CscLabel _label;
        private ErrorHolder _errorHolder;

        private void InitializeComponent()
        {
            _header = new CscViewHeaderControl();
            _footer = new CscViewFooterControl();
            cscTableLayoutPanel1 = new CscTableLayoutPanel();
            RightCommandPanel = new CscFlowLayoutPanel();
            _cancelButton = new CscSimpleButton();
            _okButton = new CscSimpleButton();
            _captionTable = new CscTableLayoutPanel();
            _label = new CscLabel();
            _errorHolder = new ErrorHolder();
            _listEditor = new ItemListEditorView();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            cscTableLayoutPanel1.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _captionTable.SuspendLayout();
            SuspendLayout();

            _header.AutoSize = true;
            _header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _header.ControlPanel.AutoSize = true;
            _header.ControlPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _header.ControlPanel.Dock = DockStyle.Fill;
            _header.ControlPanel.Location = new Point(0, 0);
            _header.ControlPanel.Margin = new Padding(0);
            _header.ControlPanel.MinimumSize = new Size(10, 0);
            _header.ControlPanel.Name = "Panel";
            _header.ControlPanel.Size = new Size(10, 30);
            _header.ControlPanel.TabIndex = 17;
            _header.Dock = DockStyle.Top;
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Normal;
            _header.IsFormHeader = true;
            _header.Location = new Point(0, 0);
            _header.Margin = new Padding(0);
            _header.Name = "_header";
            _header.Size = new Size(944, 51);
            _header.TabIndex = 0;
            _header.Text = "Select items";

            _footer.AutoSize = true;
            _footer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _footer.Dock = DockStyle.Bottom;
            _footer.Location = new Point(0, 555);
            _footer.Margin = new Padding(0);
            _footer.Name = "_footer";

            _footer.Panel.AutoSize = true;
            _footer.Panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _footer.Panel.BackColor = Color.WhiteSmoke;
            _footer.Panel.Controls.Add(cscTableLayoutPanel1);
            _footer.Panel.Dock = DockStyle.Bottom;
            _footer.Panel.Location = new Point(0, 1);
            _footer.Panel.Margin = new Padding(0);
            _footer.Panel.Name = "Panel";
            _footer.Panel.Size = new Size(944, 60);
            _footer.Panel.TabIndex = 1;
            _footer.Size = new Size(944, 61);
            _footer.TabIndex = 1;

            cscTableLayoutPanel1.AutoSize = true;
            cscTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cscTableLayoutPanel1.ColumnCount = 3;
            cscTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            cscTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            cscTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            cscTableLayoutPanel1.Controls.Add(RightCommandPanel, 2, 0);
            cscTableLayoutPanel1.Controls.Add(_captionTable, 0, 0);
            cscTableLayoutPanel1.Dock = DockStyle.Fill;
            cscTableLayoutPanel1.LineColor = Color.Empty;
            cscTableLayoutPanel1.LineWidth = 0F;
            cscTableLayoutPanel1.Location = new Point(0, 0);
            cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            cscTableLayoutPanel1.RowCount = 1;
            cscTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            cscTableLayoutPanel1.Size = new Size(944, 60);
            cscTableLayoutPanel1.TabIndex = 10;

            RightCommandPanel.AutoSize = true;
            RightCommandPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            RightCommandPanel.Controls.Add(_cancelButton);
            RightCommandPanel.Controls.Add(_okButton);
            RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            RightCommandPanel.Dock = DockStyle.Fill;
            RightCommandPanel.FlowDirection = FlowDirection.RightToLeft;
            RightCommandPanel.Location = new Point(694, 0);
            RightCommandPanel.Margin = new Padding(0);
            RightCommandPanel.Name = "RightCommandPanel";
            RightCommandPanel.Padding = new Padding(15, 10, 15, 10);
            RightCommandPanel.Size = new Size(250, 60);
            RightCommandPanel.TabIndex = 11;
            RightCommandPanel.WrapContents = false;

            _cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _cancelButton.AutoSize = true;
            _cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterButton;
            _cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BottomBarButton;
            _cancelButton.Location = new Point(115, 15);
            _cancelButton.Margin = new Padding(5);
            _cancelButton.MinimumSize = new Size(100, 30);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Padding = new Padding(10, 0, 10, 0);
            _cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _cancelButton.Size = new Size(100, 30);
            _cancelButton.TabIndex = 1;
            _cancelButton.Text = "Cancel";

            _okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _okButton.AutoSize = true;
            _okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterButton;
            _okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BottomBarButton;
            _okButton.Location = new Point(5, 15);
            _okButton.Margin = new Padding(5);
            _okButton.MinimumSize = new Size(100, 30);
            _okButton.Name = "_okButton";
            _okButton.Padding = new Padding(10, 0, 10, 0);
            _okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _okButton.Size = new Size(100, 30);
            _okButton.TabIndex = 0;
            _okButton.Text = "OK";

            _captionTable.AutoSize = true;
            _captionTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _captionTable.ColumnCount = 2;
            _captionTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _captionTable.ColumnStyles.Add(new ColumnStyle());
            _captionTable.Controls.Add(_label, 0, 1);
            _captionTable.Controls.Add(_errorHolder, 1, 1);
            _captionTable.Dock = DockStyle.Left;
            _captionTable.LineColor = Color.Empty;
            _captionTable.LineWidth = 0F;
            _captionTable.Location = new Point(0, 0);
            _captionTable.Margin = new Padding(0);
            _captionTable.Name = "_captionTable";
            _captionTable.RowCount = 3;
            _captionTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _captionTable.RowStyles.Add(new RowStyle());
            _captionTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _captionTable.Size = new Size(97, 60);
            _captionTable.TabIndex = 10;

            _label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            _label.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            _label.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            _label.Dock = DockStyle.Fill;
            _label.Location = new Point(15, 15);
            _label.Margin = new Padding(15, 0, 5, 0);
            _label.MinimumSize = new Size(0, 30);
            _label.Name = "_label";
            _label.Size = new Size(52, 30);
            _label.TabIndex = 19;
            _label.Text = "# selected";

            _errorHolder.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            _errorHolder.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ErrorMessage;
            _errorHolder.Dock = DockStyle.Left;
            _errorHolder.Location = new Point(72, 15);
            _errorHolder.Margin = new Padding(0, 0, 5, 0);
            _errorHolder.MinimumSize = new Size(0, 30);
            _errorHolder.Name = "_errorHolder";
            _errorHolder.Size = new Size(20, 30);
            _errorHolder.TabIndex = 18;
            _errorHolder.TabStop = false;

            _listEditor.Dock = DockStyle.Fill;
            _listEditor.LeftHeadingText = "Selected";
            _listEditor.Location = new Point(0, 51);
            _listEditor.Margin = new Padding(0);
            _listEditor.Name = "_listEditor";
            _listEditor.RightHeadingText = "Available";
            _listEditor.Size = new Size(944, 504);
            _listEditor.TabIndex = 2;

            Controls.Add(_listEditor);
            Controls.Add(_footer);
            Controls.Add(_header);
            Name = "ItemListEditorDialogView";
            Size = new Size(944, 616);
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            cscTableLayoutPanel1.ResumeLayout(false);
            cscTableLayoutPanel1.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _captionTable.ResumeLayout(false);
            _captionTable.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
