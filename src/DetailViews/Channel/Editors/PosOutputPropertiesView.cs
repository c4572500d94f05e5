/*
 * Builds a caption-and-editor grid for a GarvanexPosOutputUiProperties view model. It holds a type
 * label, a button that runs ChangeDataSourceCommand, a data id text box, two integer spin editors
 * and a text colour. Binding copies Type into the label once and two-way binds the rest through
 * converters. Unbinding clears all bindings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// Properties of a data overlay on the video (<see cref="GarvanexPosOutputUiProperties"/>): the
    /// data source and data id it shows, the number of lines, how long a line stays and the text
    /// colour.
    /// </summary>
    public class PosOutputPropertiesView : CscXtraView, IEditor
    {
        private readonly TableLayoutPanel _table;
        private readonly LabelControl _type;
        private readonly SimpleButton _changeDataSource;
        private readonly TextEdit _dataId;
        private readonly SpinEdit _lineCount;
        private readonly SpinEdit _lineTimeout;
        private readonly ColorEdit _textColor;

        public PosOutputPropertiesView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            // HTML markup is enabled up front, so the Type text assigned at binding may carry
            // formatting tags.
            _type = new LabelControl { Name = "_type", AllowHtmlString = true };
            _changeDataSource = new SimpleButton { Name = "_changeDataSource", Text = "Select data source..." };
            _dataId = new TextEdit { Name = "_dataId" };
            _lineCount = new SpinEdit { Name = "_lineCount" };
            // The line count must be a whole number from 1 to 100, which matches Convert.ToInt32
            // in the binding.
            _lineCount.Properties.MinValue = 1;
            _lineCount.Properties.MaxValue = 100;
            _lineCount.Properties.IsFloatValue = false;
            _lineTimeout = new SpinEdit { Name = "_lineTimeout" };
            // The timeout may be 0 and is limited to whole numbers up to 3600.
            _lineTimeout.Properties.MinValue = 0;
            _lineTimeout.Properties.MaxValue = 3600;
            _lineTimeout.Properties.IsFloatValue = false;
            _textColor = new ColorEdit { Name = "_textColor" };

            SuspendLayout();
            AddRow("Type", _type);
            AddRow("Data source", _changeDataSource);
            AddRow("Data id", _dataId);
            AddRow("Lines", _lineCount);
            AddRow("Line timeout", _lineTimeout);
            AddRow("Text color", _textColor);
            Controls.Add(_table);
            Name = "PosOutputPropertiesView";
            ResumeLayout(false);

            ViewModelType = typeof(GarvanexPosOutputUiProperties);
            ViewModelBinding += PosOutputPropertiesView_ViewModelBinding;
            ViewModelUnbinding += PosOutputPropertiesView_ViewModelUnbinding;
        }

        private void AddRow(string caption, Control editor)
        {
            // RowCount++ returns the index for this row and grows the table by one; each row sizes
            // to its content.
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void PosOutputPropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (GarvanexPosOutputUiProperties)ViewModel;

            // Assigned once rather than bound, so the label shows Type as it was when the view
            // model was bound.
            _type.Text = viewModel.Type;
            // The data source is not edited here; the button only runs the view model's command.
            ControlBindings.AddCommandBinding(_changeDataSource, viewModel.ChangeDataSourceCommand);
            // A non-string EditValue, such as null, reaches DataId as null.
            ControlBindings.AddBinding(_dataId, x => x.EditValue, viewModel, x => x.DataId,
                x => x, x => x as string);
            // Spin values are decimal: the model value is cast up for display and Convert.ToInt32
            // brings it back, with null giving 0.
            ControlBindings.AddBinding(_lineCount, x => x.EditValue, viewModel, x => x.LineCount,
                x => (decimal)x, x => Convert.ToInt32(x));
            ControlBindings.AddBinding(_lineTimeout, x => x.EditValue, viewModel, x => x.LineTimeout,
                x => (decimal)x, x => Convert.ToInt32(x));
            // Non-Color values are stored as Color.Empty.
            ControlBindings.AddBinding(_textColor, x => x.EditValue, viewModel, x => x.TextColor,
                x => x, x => x is Color color ? color : Color.Empty);
        }

        private void PosOutputPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings made in the binding handler.
            ControlBindings.Clear();
        }

        /// <summary>
        /// This stays empty because the bindings keep the editors current.
        /// </summary>
        void IEditor.Refresh()
        {
        }

        /// <summary>
        /// Validates the focused editor, so a value still being typed reaches the view model.
        /// </summary>
        void IEditor.Accept()
        {
            Validate();
        }
    }
}
