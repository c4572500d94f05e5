/*
 * Property panel for one counter on the video overlay, built in code as a two-column table of
 * captions and editors. On binding, each editor is tied to a property of
 * GarvanexCounterUiProperties, with converters between the editor's value type and the property's.
 * The two buttons run the counter's select and delete commands. It also implements IEditor.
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
    /// Properties of a counter on the video overlay (<see cref="GarvanexCounterUiProperties"/>):
    /// label, font, colour and opacity, the linked counter resource, and delete.
    /// </summary>
    public class CounterPropertiesView : CscXtraView, IEditor
    {
        private readonly TableLayoutPanel _table;
        private readonly LabelControl _type;
        private readonly CheckEdit _isLabelSet;
        private readonly TextEdit _label;
        private readonly TextEdit _fontName;
        private readonly SpinEdit _fontSize;
        private readonly ColorEdit _foreColor;
        private readonly SpinEdit _foreOpacity;
        private readonly SimpleButton _selectResource;
        private readonly SimpleButton _delete;

        public CounterPropertiesView()
        {
            // Column 0 sizes to its caption, and column 1 takes the remaining width.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _type = new LabelControl { Name = "_type" };
            _isLabelSet = new CheckEdit { Name = "_isLabelSet", Text = "Show label" };
            _label = new TextEdit { Name = "_label" };
            _fontName = new TextEdit { Name = "_fontName" };
            _fontSize = new SpinEdit { Name = "_fontSize" };
            // Font size is limited to 1 through 200 in the spin box.
            _fontSize.Properties.MinValue = 1;
            _fontSize.Properties.MaxValue = 200;
            _foreColor = new ColorEdit { Name = "_foreColor" };
            _foreOpacity = new SpinEdit { Name = "_foreOpacity" };
            // Opacity is a whole number from 0 to 255, the same range as the byte the binding
            // converts to.
            _foreOpacity.Properties.MinValue = 0;
            _foreOpacity.Properties.MaxValue = 255;
            _foreOpacity.Properties.IsFloatValue = false;
            _selectResource = new SimpleButton { Name = "_selectResource", Text = "Select counter..." };
            _delete = new SimpleButton { Name = "_delete", Text = "Delete" };

            // Rows are appended in call order, so this list is the top-to-bottom order of the
            // panel.
            SuspendLayout();
            AddRow("Type", _type);
            AddRow(string.Empty, _isLabelSet);
            AddRow("Label", _label);
            AddRow("Font", _fontName);
            AddRow("Font size", _fontSize);
            AddRow("Color", _foreColor);
            AddRow("Opacity", _foreOpacity);
            AddRow("Counter", _selectResource);
            AddRow(string.Empty, _delete);
            Controls.Add(_table);
            Name = "CounterPropertiesView";
            ResumeLayout(false);

            ViewModelType = typeof(GarvanexCounterUiProperties);
            ViewModelBinding += CounterPropertiesView_ViewModelBinding;
            ViewModelUnbinding += CounterPropertiesView_ViewModelUnbinding;
        }

        private void AddRow(string caption, Control editor)
        {
            // The post-increment returns the old count as the new row's index: the first call gets
            // row 0 and leaves RowCount at 1.
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            // The editor fills its cell, while the caption label stays left-aligned in column 0.
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void CounterPropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (GarvanexCounterUiProperties)ViewModel;

            // The type caption is set once per binding as fixed text, not bound.
            _type.Text = Properties.Resources.GarvanexCounterUiProperties_Type_Counter;
            ControlBindings.AddBinding(_isLabelSet, x => x.Checked, viewModel, x => x.IsLabelSet);
            ControlBindings.AddBinding(_label, x => x.EditValue, viewModel, x => x.Label,
                x => x, x => x as string);
            ControlBindings.AddBinding(_fontName, x => x.EditValue, viewModel, x => x.FontName,
                x => x, x => x as string);
            ControlBindings.AddBinding(_fontSize, x => x.EditValue, viewModel, x => x.FontSize,
                x => (decimal)x, x => Convert.ToDouble(x));
            // An edit value that is not a Color, such as a cleared editor, writes Color.Empty.
            ControlBindings.AddBinding(_foreColor, x => x.EditValue, viewModel, x => x.ForeColor,
                x => x, x => x is Color color ? color : Color.Empty);
            // Opacity goes out as a decimal and comes back as a byte, so 128 stays 128 both ways.
            ControlBindings.AddBinding(_foreOpacity, x => x.EditValue, viewModel, x => x.ForeOpacity,
                x => (decimal)x, x => Convert.ToByte(x));
            ControlBindings.AddCommandBinding(_selectResource, viewModel.SelectResourceIdCommand);
            ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand);
        }

        private void CounterPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings made on binding, so the panel can be bound to another counter.
            ControlBindings.Clear();
        }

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
