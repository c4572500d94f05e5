/*
 * Builds a property editor panel and a row of command buttons from a PropertiesViewModel. When a
 * view model binds, RefreshControls rebuilds the table with a caption row, an editor row and an
 * optional description row per property, and RefreshCommands fills the bottom flow panel with one
 * button per command. Lookup properties get a lookup editor, range properties get a track bar with
 * a text box beside it, and the rest get a plain text box. Later changes to the command list
 * rebuild the button bindings, and unbinding detaches the list handler and clears the property
 * bindings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    public class CommonPropertiesView : CscXtraView
    {
        /// <summary>
        /// Kept apart from base.ControlBindings so RefreshCommands can drop and rebuild only the
        /// button bindings without touching the property editors.
        /// </summary>
        private readonly ControlBindings _bottomBindings;
        private System.ComponentModel.IContainer components;
        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _table;
        private CscLabel _focusModeCaption;
        private CscBorder _bottomBorder;
        /// <summary>
        /// Holds the command buttons; RefreshCommands reuses them by index and hides any surplus
        /// rather than removing it.
        /// </summary>
        protected CscFlowLayoutPanel _bottom;
        private CscLabel _description;
        private CscTextEdit _focusModeText;
        private CscTrackBarControl garvanexTrackBarControl1;

        private bool _isCommandPanelVisible = true;

        /// <summary>
        /// Per-property record captured by the VisibleChanged handler in AddControls, so the
        /// caption, description and side text box can follow the main editor's visibility.
        /// </summary>
        private class ControlInfo
        {
            public Control Edit { get; set; }
            public CscLabel Label { get; set; }
            public CscLabel DescriptionLabel { get; set; }
            public Property Property { get; set; }
            public int Row { get; set; }
            /// <summary>
            /// False for lookup properties, so their side text box stays hidden even while the
            /// lookup editor is visible.
            /// </summary>
            public bool ShowTextEdit { get; set; }
            public CscTextEdit TextEdit { get; set; }
        }

        public CommonPropertiesView()
        {
            InitializeComponent();
            ViewModelType = typeof(PropertiesViewModel);

            // Binding builds all controls from the new view model; unbinding detaches the list
            // handler and clears the property bindings.
            this.ViewModelBinding += this.PropertiesView_ViewModelBinding;
            this.ViewModelUnbinding += this.PropertiesView_ViewModelUnbinding;

            _table.DrawLines = false;
            _table.Resize += CscTableLayoutPanel.CreateColumnMinMaxWidthHandler(0, 100, 390, SizeType.Percent, 100, 1, true);
            this._bottomBindings = new ControlBindings(this._bottom);
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool IsCommandPanelVisible
        {
            get { return _isCommandPanelVisible; }
            set
            {
                // SetField reports a change only when the value differs, so the event and the
                // border update run only on real changes.
                if (PropertyChangedNotifier.SetField(ref _isCommandPanelVisible, value))
                {
                    this.OnIsCommandPanelVisibleChanged();
                    // The border with the buttons shows only when the panel is enabled and at
                    // least one button is visible.
                    _bottomBorder.Visible = this.IsCommandPanelVisible && _bottom.Controls.OfType<Control>().Any(x => x.Visible);
                }
            }
        }

        public event EventHandler IsCommandPanelVisibleChanged;

        /// <summary>
        /// Creates one command button for the bottom row. Overrides must return a
        /// GarvanexSimpleButton, because RefreshCommands casts to it.
        /// </summary>
        protected virtual Control CreateControlForAction()
        {
            var r = new CscSimpleButton();
            r.AllowFocus = true;
            r.Visible = true;
            r.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            r.AutoSize = true;

            Ui.ApplyControlStyle(r);
            r.Visible = true;

            // Scales the new button to match this view's current scaling, since it is created
            // after the designer layout.
            Ui.ScaleToContainer(r, this);

            return r;
        }

        protected virtual void OnIsCommandPanelVisibleChanged()
        {
            this.IsCommandPanelVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Appends the rows for one property. Tab indices continue from the current control count,
        /// so with 6 controls already present the caption gets 7, the text box 8, the editor 9 and
        /// the description 10.
        /// </summary>
        private void AddControls(Property property)
        {
            int newTabIndex = _table.Controls.Count;

            CscLabel caption = new CscLabel();
            caption.CscControlProperties.ControlStyle = ControlStyleKind.Even;
            caption.CscControlProperties.UiStyleConrtollerStyle = Style.Label;

            caption.Margin = new Padding(5, 5, 5, 0);
            caption.MinimumSize = new Size(0, 30);
            caption.Name = "_" + property.Name + "Caption";
            caption.Size = new Size(80, 30);
            caption.TabIndex = ++newTabIndex;
            caption.Text = property.Caption;
            caption.MaximumSize = new Size(400, 0);

            // Created for every kind of property; whether it ends up beside the editor, as the
            // editor, or hidden depends on the branch below.
            CscTextEdit textEdit = new CscTextEdit();
            textEdit.CscControlProperties.ControlStyle = ControlStyleKind.Even;
            textEdit.CscControlProperties.UiStyleConrtollerStyle = Style.LookupOdd;
            textEdit.Dock = DockStyle.Top;
            textEdit.Margin = new Padding(5, 0, 5, 0);
            textEdit.MinimumSize = new Size(0, 30);
            textEdit.Name = "_" + property.Name + "Text";
            textEdit.Size = new Size(90, 28);
            textEdit.MaximumSize = new Size(380, 0);
            textEdit.TabIndex = ++newTabIndex;

            textEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            textEdit.Properties.UseReadOnlyAppearance = false;
            textEdit.Properties.AppearanceDisabled.BackColor = this.BackColor;
            textEdit.Properties.ValidateOnEnterKey = true;

            bool addTextEdit = true;
            Control valueEditor = null;

            var lookupProperty = property as LookupProperty;
            if (lookupProperty != null)
            {
                var edit = new CscLookupEdit();
                edit.CscControlProperties.ControlStyle = ControlStyleKind.Even;
                edit.CscControlProperties.UiStyleConrtollerStyle = Style.LookupOdd;
                edit.Dock = DockStyle.Top;
                edit.Margin = new Padding(5, 0, 5, 0);
                edit.MinimumSize = new Size(0, 30);
                edit.Name = "_" + lookupProperty.Name + "Edit";

                edit.Properties.NullText = "";
                // Lets the lookup editor deal with typed values that match no list entry.
                edit.HandleNotInList = true;
                edit.Size = new Size(364, 28);
                edit.MaximumSize = new Size(380, 0);
                edit.TabIndex = ++newTabIndex;
                edit.Properties.UseChangedBackColor = true;

                valueEditor = edit;
                addTextEdit = false;

                // Registers an error manager on the lookup property so the property's errors show
                // on this view.
                base.ControlBindings.Register(new global::Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = lookupProperty });
                PropertiesViewBindingHelpers.BindLookup(base.ControlBindings, edit, lookupProperty);
            }
            else if (property is RangeProperty rangedProperty)
            {
                var trackBar = new CscTrackBarControl
                {
                    Dock = DockStyle.Top,
                    Location = new Point(95, 5),
                    Margin = new Padding(5, 0, 5, 0),
                    MinimumSize = new Size(0, 30),
                    Name = "_" + rangedProperty.Name + "Edit",
                };
                trackBar.Properties.AllowMouseWheel = false;
                trackBar.Properties.AutoSize = false;
                trackBar.Properties.BorderStyle = BorderStyles.NoBorder;
                trackBar.Properties.LabelAppearance.Options.UseTextOptions = true;
                trackBar.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
                trackBar.Properties.ShowLabels = true;
                trackBar.Properties.TickStyle = TickStyle.None;
                trackBar.Properties.UseChangedBackColor = true;
                trackBar.Size = new Size(364, 30);
                trackBar.MaximumSize = new Size(380, 0);
                trackBar.TabIndex = ++newTabIndex;

                valueEditor = trackBar;

                // Integer and long ranges get 0 decimals; other types start at -1 and have their
                // precision worked out below.
                int digits = -1;
                if (rangedProperty.ValueType == typeof(int) || rangedProperty.ValueType == typeof(long))
                    digits = 0;
                else
                    digits = -1;
                // Computed while digits is still 0 or -1, so format is null here and the formatter
                // gives the default double text.
                string format = digits <= 0 ? null : "0." + new string('0', digits);

                var formatter = new DelegateFormatter((f, x) => x == null ? null : Convert.ToDouble(x).ToString(format));
                PropertiesViewBindingHelpers.DelegateValueConverter converter;

                if (digits == -1)
                {
                    // Picks the smallest power of ten i (0 to 8) at which one hundredth of the
                    // range, scaled by 10^i, exceeds 1. For Min 0 and Max 1, epsilon is 0.01: i=2
                    // gives exactly 1.0, which does not count, so digits becomes 3. For Min 0 and
                    // Max 1000, epsilon is 10 and digits is 0. A range of zero or less runs the
                    // loop out and gives 9.
                    var epsilon = (Convert.ToDouble(rangedProperty.Max) - Convert.ToDouble(rangedProperty.Min)) / 100.0;
                    int i;
                    for (i = 0; i < 9; i++)
                    {
                        if (epsilon * Math.Pow(10, i) > 1.0)
                            break;
                    }
                    digits = i;
                }
                // digits is 0 or a loop result here, so the track bar value is rounded to that
                // many decimals, and integer ranges are rounded to whole numbers.
                converter = digits == -1 ? null : new PropertiesViewBindingHelpers.DelegateValueConverter(x => Math.Round(Convert.ToDouble(x), digits));

                PropertiesViewBindingHelpers.BindTrackBar(base.ControlBindings, trackBar, rangedProperty, converter, formatter);

                // The side text box writes back only on validation, so typed text is committed
                // when validated, for example on Enter through ValidateOnEnterKey, not on every
                // keystroke.
                var primaryBinding = base.ControlBindings.AddBinding(
                    textEdit, x => x.EditValue,
                    property, x => x.Value,
                    null,
                    null,
                    DataSourceUpdateMode.OnValidation,
                    false);

                //binding, that changes enabled, when property changes
                base.ControlBindings.AddOneWayBinding(
                    textEdit, x => x.Enabled,
                    property, x => x.IsEditable,
                    null);

                // Moving the track bar refreshes the side text box from the property. BeginInvoke
                // needs a window handle, so the update is skipped until the text box has one.
                trackBar.EditValueChanged += (o, e) =>
                {
                    if (!textEdit.IsHandleCreated)
                        return;
                    Csc.Infrastructure.Utililities.Controls.Extensions.BeginInvoke(textEdit, () =>
                    {
                        // Re-reads the bound value, clears any stale error and marks the box
                        // modified so that DoValidate checks the new value.
                        primaryBinding.Binding.ReadValue();
                        textEdit.ErrorText = "";
                        textEdit.IsModified = true;
                        textEdit.DoValidate();
                    });
                };
            }
            else
            {
                // Plain properties use the text box itself as the editor, with a border, and write
                // back on every change.
                textEdit.Properties.BorderStyle = BorderStyles.Default;
                valueEditor = textEdit;

                base.ControlBindings.AddBinding(
                    textEdit, x => x.EditValue,
                    property, x => x.Value,
                    null,
                    null,
                    DataSourceUpdateMode.OnPropertyChanged,
                    false);
                // Cleared so the text box is not placed a second time in column 1 and ControlInfo
                // has no separate side text box.
                textEdit = null;
            }
            CscLabel descriptionLabel = null;
            // The description row is added only when Description is not null; an empty string
            // still gets a row.
            if (property.Description != null)
            {
                var descriptionCaption = new CscLabel();
                descriptionCaption.CscControlProperties.ControlStyle = ControlStyleKind.Description;
                descriptionCaption.CscControlProperties.UiStyleConrtollerStyle = Style.DescriptionLabel;

                descriptionCaption.Margin = new Padding(5, 0, 5, 5);
                descriptionCaption.Name = "_" + property.Name + "Description";
                descriptionCaption.AutoSize = true;
                descriptionCaption.Dock = DockStyle.Top;
                descriptionCaption.AutoSizeMode = LabelAutoSizeMode.Vertical;
                descriptionCaption.TabIndex = ++newTabIndex;
                descriptionCaption.Text = property.Description;

                descriptionLabel = descriptionCaption;
            }

            // Each property takes two rows, or three with a description, and the row count read
            // before each add is the new row's index. With 5 rows already present, the caption
            // goes in row 5, the editor in row 6 and the description in row 7.
            int row = _table.RowCount;
            var controlInfo = new ControlInfo
            {
                Property = property,
                Row = row,
                Label = caption,
                Edit = valueEditor,
                TextEdit = textEdit,
                ShowTextEdit = addTextEdit,
                DescriptionLabel = descriptionLabel,
            };

            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.RowCount++;
            _table.Controls.Add(caption, 0, row);

            row = _table.RowCount;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.RowCount++;
            if (valueEditor != null)
                _table.Controls.Add(valueEditor, 0, row);
            // Range properties show the text box in column 1 beside the track bar. Lookup
            // properties also add it there, but ShowTextEdit keeps it hidden.
            if (textEdit != null)
                _table.Controls.Add(textEdit, 1, row);

            if (descriptionLabel != null)
            {
                row = _table.RowCount;
                _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                _table.RowCount++;
                _table.Controls.Add(descriptionLabel, 0, row);
                // Spans all three columns so the description can wrap across the full width.
                _table.SetColumnSpan(descriptionLabel, 3);
            }

            if (controlInfo.Edit != null)
            {
                // Hiding or showing the editor carries the caption, description and side text box
                // with it. The same rule is applied once below for the current state.
                controlInfo.Edit.VisibleChanged += (o1, e1) =>
                {
                    if (controlInfo.TextEdit != null)
                        controlInfo.TextEdit.Visible = controlInfo.ShowTextEdit && controlInfo.Edit.Visible;
                    if (controlInfo.Label != null)
                        controlInfo.Label.Visible = controlInfo.Edit.Visible;
                    if (controlInfo.DescriptionLabel != null)
                        controlInfo.DescriptionLabel.Visible = controlInfo.Edit.Visible;
                };
                if (controlInfo.TextEdit != null)
                    controlInfo.TextEdit.Visible = controlInfo.ShowTextEdit && controlInfo.Edit.Visible;
                if (controlInfo.Label != null)
                    controlInfo.Label.Visible = controlInfo.Edit.Visible;
                if (controlInfo.DescriptionLabel != null)
                    controlInfo.DescriptionLabel.Visible = controlInfo.Edit.Visible;
            }
        }

        /// <summary>
        /// Re-evaluates the border whenever a command button is shown or hidden.
        /// </summary>
        private void control_VisibleChanged(object sender, EventArgs e)
        {
            _bottomBorder.Visible = this.IsCommandPanelVisible && _bottom.Controls.OfType<Control>().Any(x => x.Visible);
        }

        private void ListCommands_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change to the command list rebinds every button from the start.
            this.RefreshCommands((PropertiesViewModel)this.ViewModel);
        }

        private void PropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            // Controls and buttons are built before subscribing, so the first build does not also
            // run from a list event.
            var viewModel = (PropertiesViewModel)this.ViewModel;
            this.RefreshControls(viewModel);
            RefreshCommands(viewModel);
            viewModel.Commands.ListChanged += this.ListCommands_ListChanged;
        }

        private void PropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((PropertiesViewModel)this.ViewModel).Commands.ListChanged -= this.ListCommands_ListChanged;
            base.ControlBindings.Clear();
        }

        private void RefreshCommands(PropertiesViewModel vm)
        {
            // Clearing also runs the unsubscribe actions registered below, so reused buttons do
            // not collect duplicate VisibleChanged handlers.
            _bottomBindings.Clear();
            // Creates only the missing buttons. With 2 buttons and 4 commands it adds 2; with 5
            // buttons and 3 commands it adds none and the last 2 are hidden below.
            for (int i = vm.Commands.Count - _bottom.Controls.Count; i > 0; i--)
                this._bottom.Controls.Add(this.CreateControlForAction());

            for (int i = 0; i < vm.Commands.Count; i++)
            {
                var c = vm.Commands[i];
                // This cast requires CreateControlForAction to return a GarvanexSimpleButton. An
                // override returning any other control type makes it throw.
                var control = (CscSimpleButton)this._bottom.Controls[i];
                control.Visible = true;
                _bottomBindings.AddOneWayBinding(control, x => x.Text, c, x => x.Text, null);
                _bottomBindings.AddOneWayBinding(control, x => x.Image, c, x => x.Image, null);
                _bottomBindings.AddCommandBinding(control, c, BindingOptions.OnlyTwoWay, null);

                control.VisibleChanged += this.control_VisibleChanged;
                // Registers the unsubscribe with _bottomBindings so the next Clear detaches this
                // handler.
                PropertiesViewBindingHelpers.Register(_bottomBindings, () => control.VisibleChanged -= this.control_VisibleChanged);
            }
            for (int i = vm.Commands.Count; i < this._bottom.Controls.Count; i++)
                this._bottom.Controls[i].Visible = false;

            _bottomBorder.Visible = this.IsCommandPanelVisible && _bottom.Controls.OfType<Control>().Any(x => x.Visible);
        }

        private void RefreshControls(PropertiesViewModel vm)
        {
            // Resets the table to three columns, the first taking the remaining width and the
            // other two sized to content, and removes all existing controls, including the
            // designer's sample rows, before adding one set of rows per property.
            _table.RowStyles.Clear();
            _table.ColumnStyles.Clear();
            _table.ColumnCount = 3;
            _table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            _table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            _table.RowCount = 0;
            _table.Controls.Clear();

            foreach (var p in vm.Properties)
            {
                this.AddControls(p);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The caption, track bar, text box and description it places in the table
        /// are removed when RefreshControls runs on binding.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonPropertiesView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._focusModeText = new Garvanex.Controls.Controls.CscTextEdit();
            this.garvanexTrackBarControl1 = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._focusModeCaption = new Garvanex.Controls.Controls.CscLabel();
            this._description = new Garvanex.Controls.Controls.CscLabel();
            this._bottomBorder = new Garvanex.Controls.UserControls.CscBorder();
            this._bottom = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._focusModeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexTrackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexTrackBarControl1.Properties)).BeginInit();
            this._bottomBorder.Panel.SuspendLayout();
            this._bottomBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollable.Location = new System.Drawing.Point(0, 0);
            this._scrollable.Margin = new System.Windows.Forms.Padding(0);
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            this._scrollable.Size = new System.Drawing.Size(855, 211);
            this._scrollable.TabIndex = 3;
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnCount = 3;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this._table.Controls.Add(this._focusModeText, 1, 1);
            this._table.Controls.Add(this.garvanexTrackBarControl1, 0, 1);
            this._table.Controls.Add(this._focusModeCaption, 0, 0);
            this._table.Controls.Add(this._description, 0, 2);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 4;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.Size = new System.Drawing.Size(855, 124);
            this._table.TabIndex = 2;
            // 
            // _focusModeText
            // 
            this._focusModeText.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Even;
            this._focusModeText.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupOdd;
            this._focusModeText.Dock = System.Windows.Forms.DockStyle.Top;
            this._focusModeText.Location = new System.Drawing.Point(258, 50);
            this._focusModeText.Margin = new System.Windows.Forms.Padding(5);
            this._focusModeText.MinimumSize = new System.Drawing.Size(0, 30);
            this._focusModeText.Name = "_focusModeText";
            this._focusModeText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._focusModeText.Properties.ReadOnly = true;
            this._focusModeText.Properties.UseReadOnlyAppearance = false;
            this._focusModeText.Size = new System.Drawing.Size(90, 30);
            this._focusModeText.TabIndex = 91;
            // 
            // garvanexTrackBarControl1
            // 
            this.garvanexTrackBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexTrackBarControl1.EditValue = null;
            this.garvanexTrackBarControl1.Location = new System.Drawing.Point(10, 50);
            this.garvanexTrackBarControl1.Margin = new System.Windows.Forms.Padding(5);
            this.garvanexTrackBarControl1.MaximumSize = new System.Drawing.Size(380, 0);
            this.garvanexTrackBarControl1.MinimumSize = new System.Drawing.Size(100, 30);
            this.garvanexTrackBarControl1.Name = "garvanexTrackBarControl1";
            this.garvanexTrackBarControl1.Properties.AllowMouseWheel = false;
            this.garvanexTrackBarControl1.Properties.AutoSize = false;
            this.garvanexTrackBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garvanexTrackBarControl1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.garvanexTrackBarControl1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.garvanexTrackBarControl1.Properties.ShowLabels = true;
            this.garvanexTrackBarControl1.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.garvanexTrackBarControl1.Size = new System.Drawing.Size(238, 30);
            this.garvanexTrackBarControl1.TabIndex = 90;
            // 
            // _focusModeCaption
            // 
            this._table.SetColumnSpan(this._focusModeCaption, 3);
            this._focusModeCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Even;
            this._focusModeCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._focusModeCaption.Location = new System.Drawing.Point(10, 10);
            this._focusModeCaption.Margin = new System.Windows.Forms.Padding(5);
            this._focusModeCaption.MinimumSize = new System.Drawing.Size(0, 30);
            this._focusModeCaption.Name = "_focusModeCaption";
            this._focusModeCaption.Size = new System.Drawing.Size(52, 30);
            this._focusModeCaption.TabIndex = 50;
            this._focusModeCaption.Text = "Caption";
            // 
            // _description
            // 
            this._description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._table.SetColumnSpan(this._description, 3);
            this._description.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._description.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionLabel;
            this._description.Dock = System.Windows.Forms.DockStyle.Top;
            this._description.Location = new System.Drawing.Point(10, 86);
            this._description.Margin = new System.Windows.Forms.Padding(5, 1, 5, 5);
            this._description.Name = "_description";
            this._description.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this._description.Size = new System.Drawing.Size(835, 28);
            this._description.TabIndex = 50;
            this._description.Text = resources.GetString("_description.Text");
            // 
            // _bottomBorder
            // 
            this._bottomBorder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._bottomBorder.Appearance.Options.UseBackColor = true;
            this._bottomBorder.AutoSize = true;
            this._bottomBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottomBorder.Borders = Garvanex.Controls.UserControls.Borders.Top;
            this._bottomBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomBorder.Location = new System.Drawing.Point(0, 211);
            this._bottomBorder.Margin = new System.Windows.Forms.Padding(0);
            this._bottomBorder.Name = "_bottomBorder";
            // 
            // _bottomBorder.Panel
            // 
            this._bottomBorder.Panel.AutoSize = true;
            this._bottomBorder.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottomBorder.Panel.BackColor = System.Drawing.Color.Transparent;
            this._bottomBorder.Panel.Controls.Add(this._bottom);
            this._bottomBorder.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._bottomBorder.Panel.Location = new System.Drawing.Point(0, 1);
            this._bottomBorder.Panel.Name = "Panel";
            this._bottomBorder.Panel.Size = new System.Drawing.Size(855, 10);
            this._bottomBorder.Panel.TabIndex = 4;
            this._bottomBorder.Size = new System.Drawing.Size(855, 11);
            this._bottomBorder.TabIndex = 4;
            // 
            // _bottom
            // 
            this._bottom.AutoSize = true;
            this._bottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottom.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionsHolder;
            this._bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this._bottom.Location = new System.Drawing.Point(0, 0);
            this._bottom.Margin = new System.Windows.Forms.Padding(0);
            this._bottom.Name = "_bottom";
            this._bottom.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._bottom.Size = new System.Drawing.Size(855, 10);
            this._bottom.TabIndex = 1;
            this._bottom.WrapContents = false;
            // 
            // CommonPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._bottomBorder);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(100, 0);
            this.Name = "CommonPropertiesView";
            this.Size = new System.Drawing.Size(855, 222);
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._focusModeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexTrackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexTrackBarControl1)).EndInit();
            this._bottomBorder.Panel.ResumeLayout(false);
            this._bottomBorder.Panel.PerformLayout();
            this._bottomBorder.ResumeLayout(false);
            this._bottomBorder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
