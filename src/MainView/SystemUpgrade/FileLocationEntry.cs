using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    /// <summary>
    /// One installation package on the file locations pages: its caption, the path of the chosen
    /// file (read-only), a description under it (version and MD5) and, when ShowButtons is set, the
    /// buttons that select and clear the file. The page binds the path, the description and the
    /// buttons' commands.
    /// </summary>
    public class FileLocationEntry : CscXtraUserControl
    {
        private readonly TableLayoutPanel _table;
        private readonly CscLabel _captionLabel;
        private readonly CscLabel _descriptionLabel;
        private readonly CscTextEdit _edit;
        private readonly CscSimpleButton _selectButton;
        private readonly CscSimpleButton _clearButton;
        private bool _showButtons = true;

        public FileLocationEntry()
        {
            _captionLabel = new CscLabel { Name = "_captionLabel", Dock = DockStyle.Fill, AutoSize = true };
            _edit = new CscTextEdit { Name = "_edit", Dock = DockStyle.Fill };
            _edit.Properties.ReadOnly = true;
            _selectButton = new CscSimpleButton { Name = "_selectButton", Text = "...", Width = 30 };
            _clearButton = new CscSimpleButton { Name = "_clearButton", Text = "X", Width = 30 };
            _descriptionLabel = new CscLabel { Name = "_descriptionLabel", Dock = DockStyle.Fill, AutoSize = true };

            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(_captionLabel, 0, 0);
            _table.SetColumnSpan(_captionLabel, 3);
            _table.Controls.Add(_edit, 0, 1);
            _table.Controls.Add(_selectButton, 1, 1);
            _table.Controls.Add(_clearButton, 2, 1);
            _table.Controls.Add(_descriptionLabel, 0, 2);
            _table.SetColumnSpan(_descriptionLabel, 3);

            Controls.Add(_table);
            Name = "FileLocationEntry";
            Height = 72;
        }

        /// <summary>
        /// The name of the package, shown above the path.
        /// </summary>
        [Category("Appearance")]
        public string Caption
        {
            get => _captionLabel.Text;
            set => _captionLabel.Text = value;
        }

        /// <summary>
        /// The line under the path, e.g. the version and MD5 of the chosen file.
        /// </summary>
        [Category("Appearance")]
        public string Description
        {
            get => _descriptionLabel.Text;
            set => _descriptionLabel.Text = value;
        }

        /// <summary>
        /// Whether the select and clear buttons are shown (false on the read-only page).
        /// </summary>
        [DefaultValue(true)]
        public bool ShowButtons
        {
            get => _showButtons;
            set
            {
                _showButtons = value;
                _selectButton.Visible = value;
                _clearButton.Visible = value;
            }
        }

        /// <summary>
        /// The read-only box that shows the path of the chosen file.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTextEdit Edit => _edit;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscSimpleButton SelectButton => _selectButton;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscSimpleButton ClearButton => _clearButton;
    }
}
