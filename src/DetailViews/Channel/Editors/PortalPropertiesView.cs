/*
 * Builds a two-column property form entirely in code: each AddRow call appends an autosized row
 * with a caption label on the left and an editor stretched across the right. When a
 * GarvanexPortalUiProperties view model is bound, the Type text is copied once into the label.
 * Every editor is then two-way bound to its property through a pair of converters, and the two
 * buttons run the view model's commands. Unbinding clears every binding at once.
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
    /// Properties of a shortcut on the video overlay (<see cref="GarvanexPortalUiProperties"/>):
    /// label, font, colours and opacities, shape, the linked resource, and delete.
    /// </summary>
    public class PortalPropertiesView : CscXtraView, IEditor
    {
        private readonly TableLayoutPanel _table;
        private readonly LabelControl _type;
        private readonly CheckEdit _isLabelSet;
        private readonly TextEdit _label;
        private readonly TextEdit _fontName;
        private readonly SpinEdit _fontSize;
        private readonly ColorEdit _foreColor;
        private readonly SpinEdit _foreOpacity;
        private readonly ColorEdit _backColor;
        private readonly SpinEdit _backOpacity;
        private readonly ComboBoxEdit _shapeType;
        private readonly SimpleButton _selectResource;
        private readonly SimpleButton _delete;

        public PortalPropertiesView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            // The left column sizes to its widest caption; the right column takes all remaining
            // width.
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _type = new LabelControl { Name = "_type" };
            _isLabelSet = new CheckEdit { Name = "_isLabelSet", Text = "Show label" };
            _label = new TextEdit { Name = "_label" };
            _fontName = new TextEdit { Name = "_fontName" };
            _fontSize = new SpinEdit { Name = "_fontSize" };
            _fontSize.Properties.MinValue = 1;
            _fontSize.Properties.MaxValue = 200;
            _foreColor = new ColorEdit { Name = "_foreColor" };
            _foreOpacity = new SpinEdit { Name = "_foreOpacity" };
            // Opacity is kept to whole numbers from 0 to 255, the range Convert.ToByte accepts in
            // the binding, so values from the spin fit the byte.
            _foreOpacity.Properties.MinValue = 0;
            _foreOpacity.Properties.MaxValue = 255;
            _foreOpacity.Properties.IsFloatValue = false;
            _backColor = new ColorEdit { Name = "_backColor" };
            _backOpacity = new SpinEdit { Name = "_backOpacity" };
            _backOpacity.Properties.MinValue = 0;
            _backOpacity.Properties.MaxValue = 255;
            _backOpacity.Properties.IsFloatValue = false;
            _shapeType = new ComboBoxEdit { Name = "_shapeType" };
            // The user can only pick a listed shape, never type one.
            _shapeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The items are the boxed enum values themselves, so EditValue comes back as a
            // ShapeType and passes the binding's type test.
            foreach (var shapeType in Enum.GetValues(typeof(Csc.D2D.VideoOverlay.ShapeType)))
                _shapeType.Properties.Items.Add(shapeType);
            _selectResource = new SimpleButton { Name = "_selectResource", Text = "Select resource..." };
            _delete = new SimpleButton { Name = "_delete", Text = "Delete" };

            SuspendLayout();
            AddRow("Type", _type);
            AddRow(string.Empty, _isLabelSet);
            AddRow("Label", _label);
            AddRow("Font", _fontName);
            AddRow("Font size", _fontSize);
            AddRow("Text color", _foreColor);
            AddRow("Text opacity", _foreOpacity);
            AddRow("Background", _backColor);
            AddRow("Background opacity", _backOpacity);
            AddRow("Shape", _shapeType);
            AddRow("Resource", _selectResource);
            AddRow(string.Empty, _delete);
            Controls.Add(_table);
            Name = "PortalPropertiesView";
            ResumeLayout(false);

            ViewModelType = typeof(GarvanexPortalUiProperties);
            ViewModelBinding += PortalPropertiesView_ViewModelBinding;
            ViewModelUnbinding += PortalPropertiesView_ViewModelUnbinding;
        }

        private void AddRow(string caption, Control editor)
        {
            // RowCount++ yields the old count as the new row index: the first call fills row 0 and
            // leaves RowCount at 1.
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // An empty caption, as for the check box and Delete rows, leaves the left cell with a
            // blank label.
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void PortalPropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (GarvanexPortalUiProperties)ViewModel;

            _type.AllowHtmlString = true;
            // This is plain assignment, not a binding, so a later change of Type does not reach
            // the label until the next bind.
            _type.Text = viewModel.Type;
            ControlBindings.AddBinding(_isLabelSet, x => x.Checked, viewModel, x => x.IsLabelSet);
            ControlBindings.AddBinding(_label, x => x.EditValue, viewModel, x => x.Label,
                x => x, x => x as string);
            ControlBindings.AddBinding(_fontName, x => x.EditValue, viewModel, x => x.FontName,
                x => x, x => x as string);
            ControlBindings.AddBinding(_fontSize, x => x.EditValue, viewModel, x => x.FontSize,
                x => (decimal)x, x => Convert.ToDouble(x));
            // Any EditValue that is not a Color, such as null, is stored as Color.Empty.
            ControlBindings.AddBinding(_foreColor, x => x.EditValue, viewModel, x => x.ForeColor,
                x => x, x => x is Color color ? color : Color.Empty);
            // Convert.ToByte turns the decimal back into a byte; null becomes 0.
            ControlBindings.AddBinding(_foreOpacity, x => x.EditValue, viewModel, x => x.ForeOpacity,
                x => (decimal)x, x => Convert.ToByte(x));
            ControlBindings.AddBinding(_backColor, x => x.EditValue, viewModel, x => x.BackColor,
                x => x, x => x is Color color ? color : Color.Empty);
            ControlBindings.AddBinding(_backOpacity, x => x.EditValue, viewModel, x => x.BackOpacity,
                x => (decimal)x, x => Convert.ToByte(x));
            // Anything other than a ShapeType falls back to ShapeType.ByValue.
            ControlBindings.AddBinding(_shapeType, x => x.EditValue, viewModel, x => x.ShapeType,
                x => x, x => x is Csc.D2D.VideoOverlay.ShapeType shapeType ? shapeType : Csc.D2D.VideoOverlay.ShapeType.ByValue);
            // Clicking either button executes the matching command of the view model.
            ControlBindings.AddCommandBinding(_selectResource, viewModel.SelectResourceIdCommand);
            ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand);
        }

        private void PortalPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings and command bindings added in the binding handler, which builds
            // a new set on each bind.
            ControlBindings.Clear();
        }

        /// <summary>
        /// There is nothing to reload, because values reach the editors through the bindings.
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
