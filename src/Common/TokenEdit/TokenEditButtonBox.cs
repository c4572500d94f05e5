/*
 * A composite control that shows a read-only DevExpress token editor with a caption, a description
 * and a button that opens a checkable tree-list dialog for picking tokens. Available items come
 * from Items or a bound DataSource list and are kept in a dictionary keyed by Id. SelectedItems
 * rebuilds the editor's tokens and writes the comma-joined ids into a BaseProperty tied to the
 * editor's EditValue. Validation text is pulled from the data source of a "SelectedItems" data
 * binding into a shared ErrorInfo, then checked through that BaseProperty in a refresh posted via
 * ScheduledAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Resources;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using CscLabel = Garvanex.Controls.Controls.CscLabel;
using CscSimpleButton = Garvanex.Controls.Controls.CscSimpleButton;
using CscTableLayoutPanel = Garvanex.Controls.Layouts.CscTableLayoutPanel;

namespace Garvanex.Shell.Views.Common.TokenEdit
{
    public class TokenEditButtonBox : CscXtraUserControl
    {
        /// <summary>
        /// Passed to SelectionChanging handlers while the popup is open, carrying the changed
        /// node's Id and the dialog's own item list; a handler that edits that list sets Reload so
        /// the dialog rebinds it.
        /// </summary>
        public class SelectionChangingEventArgs : EventArgs
        {
            public int ItemIndex { get; set; }
            public BindingList<TokenTreeGridItem> Items { get; set; }
            public bool Reload { get; set; }
        }

        /// <summary>
        /// Key for this control's Events list, so SelectedItemsChanged handlers are stored there
        /// rather than in a delegate field.
        /// </summary>
        private static readonly object SelectedItemsChangedEvent = new object();

        private BindingList<TokenItem> _dataSource;
        /// <summary>
        /// Keyed by TokenItem.Id and becomes null when Items is set to null; token values in the
        /// editor are these same Ids, which is how drawing finds an item again.
        /// </summary>
        private Dictionary<object, TokenItem> _items = new Dictionary<object, TokenItem>();
        private TokenItem[] _selectedItems;

        /// <summary>
        /// Caches GetPreferredSize results per proposed size; every Layout event empties it.
        /// </summary>
        private readonly Dictionary<Size, Size> _preferredSizes = new Dictionary<Size, Size>();

        /// <summary>
        /// Filled by UpdateError and read by the validation rule on _valueProperty, so the error
        /// text travels from the bound data source to the DxPropertyErrorManager.
        /// </summary>
        private readonly ErrorInfo _errorInfo = new ErrorInfo();
        private readonly BaseProperty _valueProperty = new BaseProperty("");

        public TokenEditButtonBox()
        {
            InitializeComponent();

            Layout += CscMemoEditButtonBox_Layout;
            _tokenEdit.CustomDrawTokenText += _tokenEdit_CustomDrawTokenText;
            Disposed += TokenEditButtonBox_Disposed;

            // Links the editor's EditValue with _valueProperty.Value in one direction;
            // SelectedItems writes the joined id string into the property.
            ControlBindings.AddOneWayBinding(_tokenEdit,
                x => x.EditValue,
                _valueProperty,
                x => x.Value);

            // The value counts as valid only while _errorInfo.ErrorText is null or empty, and that
            // text is the message shown.
            _valueProperty.AddValidationRule(() => _valueProperty.Value,
                () => _errorInfo,
                x => string.IsNullOrEmpty(x.ErrorText),
                x => x.ErrorText);

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = _valueProperty
            });
        }

        /// <summary>
        /// Runs as a posted action, so it does nothing until the window handle exists; the error is
        /// refreshed first so Validate sees current text.
        /// </summary>
        private void RefreshError()
        {
            if (!IsHandleCreated)
            {
                return;
            }

            UpdateError();

            _valueProperty.Validate();
        }

        [UsedImplicitly]
        [Localizable(true)]
        [Category("Appearance")]
        public string ButtonText
        {
            get { return _button.Text; }
            set { _button.Text = value; }
        }

        [UsedImplicitly]
        [Localizable(true)]
        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public LabelControl CaptionLabel
        {
            get { return _caption; }
        }

        public BindingList<TokenItem> DataSource
        {
            get { return _dataSource; }
            set
            {
                // Assigning the same list again is ignored, which avoids subscribing to
                // ListChanged twice.
                if (ReferenceEquals(_dataSource, value))
                {
                    return;
                }

                if (_dataSource != null)
                {
                    _dataSource.ListChanged -= _dataSource_ListChanged;
                }

                _dataSource = value;

                // Setting null only unsubscribes; Items keeps its last contents.
                if (_dataSource != null)
                {
                    _dataSource.ListChanged += _dataSource_ListChanged;

                    Items = DataSource.ToArray();
                }
            }
        }

        [UsedImplicitly]
        [Localizable(true)]
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        public LabelControl DescriptionLabel
        {
            get { return _description; }
        }

        [UsedImplicitly]
        [DefaultValue("0,0")]
        [Category("Appearance")]
        public Size EditMaximumSize
        {
            get { return _tokenEdit.MaximumSize; }
            set { _tokenEdit.MaximumSize = value; }
        }

        [UsedImplicitly]
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return _button.Visible; }
            set { _button.Visible = value; }
        }

        [UsedImplicitly]
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool IsButtonEnabled
        {
            get { return _button.Enabled; }
            set { _button.Enabled = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CscSimpleButton Button
        {
            get { return _button; }
        }

        [UsedImplicitly]
        [DefaultValue(true)]
        public bool IsCaptionVisible
        {
            get { return _caption.Visible; }
            set { _caption.Visible = value; }
        }

        [UsedImplicitly]
        [DefaultValue(true)]
        public bool IsDescriptionVisible
        {
            get { return _description.Visible; }
            set { _description.Visible = value; }
        }

        public TokenItem[] Items
        {
            // Returns a new array on each get, in dictionary enumeration order, or null when no
            // items are set.
            get { return _items == null ? null : _items.Values.ToArray(); }
            set
            {
                // ToDictionary throws on duplicate Ids. Replacing the dictionary drops
                // placeholders, but UpdateItems adds them back for the current selection.
                _items = value != null ? value.ToDictionary(x => x.Id) : null;

                UpdateItems();
            }
        }

        /// <summary>
        /// Adds placeholders, then clears and refills the editor's token list with a title and Id
        /// for each item. The paired BeginUpdate/EndUpdate calls sit in finally so the editor is
        /// released even if adding a token throws. It then posts an error refresh, repaints and
        /// raises Updated.
        /// </summary>
        private void UpdateItems()
        {
            AddMissingItems();

            _tokenEdit.Properties.BeginUpdate();
            _tokenEdit.Properties.Tokens.BeginUpdate();

            try
            {
                _tokenEdit.Properties.Tokens.Clear();

                if (_items != null)
                {
                    foreach (var item in _items)
                    {
                        _tokenEdit.Properties.Tokens.AddToken(item.Value.Title, item.Value.Id);
                    }
                }
            }
            finally
            {
                _tokenEdit.Properties.Tokens.EndUpdate();
                _tokenEdit.Properties.EndUpdate();
            }

            ScheduledAction.PostOnce(RefreshError);
            Invalidate();

            OnUpdated();
        }

        public event EventHandler Updated;

        public TokenItem[] SelectedItems
        {
            get { return _selectedItems; }
            set
            {
                // Posted even when the value turns out unchanged, so error display still
                // refreshes.
                ScheduledAction.PostOnce(RefreshError);

                if (_selectedItems == value)
                {
                    return;
                }

                // A different array holding the same items in the same order is treated as
                // unchanged; the same items reordered counts as a change.
                if (_selectedItems != null && value != null &&
                    _selectedItems.SequenceEqual(value))
                {
                    return;
                }

                _selectedItems = value;

                // Tokens must exist for every selected Id before the id string is written, so
                // placeholders for unknown items are added here first.
                UpdateItems();

                if (SelectedItems != null &&
                    _selectedItems.Any(tokenItem => !_items.ContainsKey(tokenItem.Id)))
                {
                    throw new InvalidOperationException("Item does not exist");
                }

                // For selected Ids 3 and 7 this gives "3,7", split by the editor on its ","
                // separator; a null selection gives null.
                var selectedIds = SelectedItems == null
                    ? null
                    : string.Join(",", SelectedItems.Select(x => x.Id));

                // Refreshing the error before assigning the value lets validation triggered by the
                // assignment see current text.
                UpdateError();
                _valueProperty.Value = selectedIds;


                _tokenEdit.Refresh();

                OnSelectedItemsChanged();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.XtraEditors.TokenEdit TokenEdit
        {
            get { return _tokenEdit; }
        }

        [DXCategory("Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscRepositoryItemTokenEdit TokenEditProperties
        {
            get { return _tokenEdit.Properties; }
        }

        /// <summary>
        /// Layout results depend on the table only, so a proposed size seen before returns its
        /// cached answer until the next Layout clears it.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size preferredSize;
            if (!_preferredSizes.TryGetValue(proposedSize, out preferredSize))
            {
                preferredSize = _table.GetPreferredSize(proposedSize);

                _preferredSizes[proposedSize] = preferredSize;
            }
            return preferredSize;
        }

        [UsedImplicitly]
        public event EventHandler SelectedItemsChanged
        {
            add { Events.AddHandler(SelectedItemsChangedEvent, value); }
            remove { Events.RemoveHandler(SelectedItemsChangedEvent, value); }
        }

        protected virtual void OnSelectedItemsChanged()
        {
            var eh = (EventHandler)Events[SelectedItemsChangedEvent];
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private void _button_Click(object sender, EventArgs e)
        {
            ShowPopup();
        }

        /// <summary>
        /// Items must be non-null here. Only selectable items enter the dialog, so placeholders
        /// never appear there and are dropped from the selection when the dialog is confirmed.
        /// </summary>
        public void ShowPopup()
        {
            var viewModel = new TokenTreeGridViewModel(null);

            foreach (var item in Items.Where(x => x.IsSelectable).ToArray())
            {
                viewModel.Items.Add(new TokenTreeGridItem(item)
                {
                    IsSelected = SelectedItems != null && SelectedItems.Contains(item),
                });
            }

            var control = new TokenTreeListView
            {
                ViewModel = viewModel,
                Caption = _caption.Text,
                TableHeading = _caption.Text
            };

            // Collapses several check changes made before the posted action runs into a single
            // SelectionChanging call; that call carries the node from the first change.
            bool scheduled = false;

            NodeChangedEventHandler nodeChanged = (o, args) => OnFilterRowValueChanged(args);
            control.Tree.NodeChanged += nodeChanged;

            void OnFilterRowValueChanged(NodeChangedEventArgs e)
            {
                if (e.ChangeType != NodeChangeTypeEnum.CheckedState)
                {
                    return;
                }

                if (scheduled)
                {
                    return;
                }

                scheduled = true;

                ScheduledAction.PostOnce(() =>
                {
                    scheduled = false;

                    // The posted action can run after this control is disposed, so it stops there.
                    if (IsDisposed)
                    {
                        return;
                    }

                    var args = new SelectionChangingEventArgs
                    {
                        ItemIndex = e.Node.Id,
                        Items = viewModel.Items,
                    };
                    OnSelectionChanging(args);

                    if (args.Reload)
                    {
                        viewModel.Items.ResetBindings();
                    }
                });
            }


            // After the dialog closes with a true Result, the selection becomes the items whose Id
            // is checked, kept in Items order.
            DialogUtils.ShowDialog(DialogUtils.CreateDialog(control, DialogOptions.Default), FormWindowState.Normal);
            if ((bool)control.DialogViewModel.Result)
            {
                var selected = new HashSet<object>(viewModel.Items.Where(x => x.IsSelected).Select(x => x.Id));

                SelectedItems = Items.Where(x => selected.Contains(x.Id)).ToArray();
            }

            // Detached once the dialog is done so the tree no longer calls back into this control.
            control.Tree.NodeChanged -= nodeChanged;
        }

        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;

        /// <summary>
        /// Any change to the bound list reloads every item from it, not only the changed entry.
        /// </summary>
        private void _dataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            Items = DataSource.ToArray();
        }

        /// <summary>
        /// Looks up the token's item by its Id value. Coloured items get a filled background with
        /// black or white text chosen for contrast; non-selectable placeholders are drawn in the
        /// disabled colour. All other tokens keep default drawing because Handled stays false.
        /// </summary>
        private void _tokenEdit_CustomDrawTokenText(object sender, TokenEditCustomDrawTokenTextEventArgs e)
        {
            if (_items != null && _items.TryGetValue(e.Info.Token.Value, out var info))
            {
                if (info.Color.HasValue)
                {
                    var backColor = info.Color.Value;
                    var foreColor = backColor.CalculateContrastingBlackOrWhiteColor();

                    e.Cache.FillRectangle(backColor, e.Info.DescriptionBounds);
                    e.Cache.DrawString(e.Description, e.Info.PaintAppearance.Font, e.Cache.GetSolidBrush(foreColor),
                        e.Info.DescriptionBounds, e.Info.PaintAppearance.GetStringFormat());
                    e.Handled = true;
                }
                else if (!info.IsSelectable)
                {
                    e.Cache.DrawString(e.Description, e.Info.PaintAppearance.Font,
                        e.Cache.GetSolidBrush(UiGlobals.DisabledTextColor),
                        e.Info.DescriptionBounds, e.Info.PaintAppearance.GetStringFormat());
                    e.Handled = true;
                }
            }
        }

        private void AddMissingItems()
        {
            // Selected items can be from a different items collection than our own, so we take care of that by adding items
            if (_selectedItems != null)
            {
                if (_items == null)
                {
                    _items = new Dictionary<object, TokenItem>();
                }

                foreach (var item in _selectedItems)
                {
                    if (!_items.ContainsKey(item.Id))
                    {
                        // Placeholders are marked not selectable, which greys them when drawn and
                        // keeps them out of the popup.
                        _items.Add(item.Id, new TokenItem(item.Id, item.Title, item.Color) {IsSelectable = false});
                    }
                }
            }
        }

        /// <summary>
        /// Caps the table width to the editor's maximum width plus the visible button and table
        /// padding. With a 300 editor maximum, an 87 wide button, a 5 left margin and no padding,
        /// the cap is 392; a height of 0 leaves height unlimited.
        /// </summary>
        private void CscMemoEditButtonBox_Layout(object sender, LayoutEventArgs e)
        {
            _preferredSizes.Clear();

            if (_tokenEdit.MaximumSize.Width > 0)
            {
                var buttonWidth = _button.Visible ? _button.Width + _button.Margin.Horizontal : 0;
                _table.MaximumSize = new Size(_tokenEdit.MaximumSize.Width + buttonWidth + _table.Padding.Horizontal, 0);
            }
            else
            {
                _table.MaximumSize = new Size(0, 0);
            }
        }

        /// <summary>
        /// Uses only a data binding on the "SelectedItems" property. The text is reset before
        /// asking the source for the bound member's error, so an old error does not remain. With no
        /// such binding or source, the previous text is left as it is.
        /// </summary>
        private void UpdateError()
        {
            var binding = DataBindings.OfType<Binding>()
                                      .FirstOrDefault(x => x.PropertyName == "SelectedItems");

            var errorInfo = binding?.DataSource as IDXDataErrorInfo;

            if (errorInfo != null)
            {
                _errorInfo.ErrorText = "";

                errorInfo.GetPropertyError(binding.BindingMemberInfo.BindingMember, _errorInfo);
            }
        }

        private void TokenEditButtonBox_Disposed(object sender, EventArgs e)
        {
            // Detaches from the bound list so it no longer calls into a disposed control.
            DataSource = null;
        }

        protected virtual void OnSelectionChanging(SelectionChangingEventArgs e)
        {
            SelectionChanging?.Invoke(this, e);
        }

        protected virtual void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        protected CscLabel _description;
        protected CscLabel _caption;
        private CscSimpleButton _button;
        private CscTableLayoutPanel _table;
        private CscTokenEdit _tokenEdit;

        /// <summary>
        /// Three rows: caption across the top, editor and button in the middle row, description
        /// across the bottom. The editor is read-only, so the selection changes only through the
        /// button's popup or code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _description = new CscLabel();
            _caption = new CscLabel();
            _button = new CscSimpleButton();
            _tokenEdit = new Garvanex.Controls.Controls.CscTokenEdit();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_tokenEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            _table.AutoSize = true;
            _table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _table.ColumnCount = 2;
            _table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _table.Controls.Add(_description, 0, 2);
            _table.Controls.Add(_caption, 0, 0);
            _table.Controls.Add(_button, 1, 1);
            _table.Controls.Add(_tokenEdit, 0, 1);
            _table.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscLabel;
            _table.Dock = System.Windows.Forms.DockStyle.Top;
            _table.Location = new System.Drawing.Point(0, 0);
            _table.Margin = new System.Windows.Forms.Padding(0);
            _table.MinimumSize = new System.Drawing.Size(92, 30);
            _table.Name = "_table";
            _table.RowCount = 3;
            _table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _table.Size = new System.Drawing.Size(584, 75);
            _table.TabIndex = 33;
            // 
            // _description
            // 
            _description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _table.SetColumnSpan(_description, 2);
            _description.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscDescriptionLabel;
            _description.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscDescriptionLabel;
            _description.Dock = System.Windows.Forms.DockStyle.Top;
            _description.Location = new System.Drawing.Point(0, 60);
            _description.Margin = new System.Windows.Forms.Padding(0);
            _description.Name = "_description";
            _description.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            _description.Size = new System.Drawing.Size(584, 15);
            _description.TabIndex = 13;
            _description.Text = "Multiline description ....";
            // 
            // _caption
            // 
            _caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            _table.SetColumnSpan(_caption, 2);
            _caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscLabel;
            _caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscCaptionLabel;
            _caption.Dock = System.Windows.Forms.DockStyle.Top;
            _caption.Location = new System.Drawing.Point(0, 0);
            _caption.Margin = new System.Windows.Forms.Padding(0);
            _caption.MinimumSize = new System.Drawing.Size(0, 30);
            _caption.Name = "_caption";
            _caption.Size = new System.Drawing.Size(88, 30);
            _caption.TabIndex = 12;
            _caption.Text = "Field Caption";
            // 
            // _button
            // 
            _button.AutoSize = true;
            _button.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscLabel;
            _button.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Normal;
            _button.Dock = System.Windows.Forms.DockStyle.Top;
            _button.Location = new System.Drawing.Point(497, 30);
            _button.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            _button.MinimumSize = new System.Drawing.Size(0, 30);
            _button.Name = "_button";
            _button.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            _button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _button.Size = new System.Drawing.Size(87, 30);
            _button.TabIndex = 1;
            _button.Text = "Change...";
            _button.Click += new System.EventHandler(this._button_Click);
            // 
            // _tokenEdit
            // 
            _tokenEdit.AutoHeight = true;
            _tokenEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscLabel;
            _tokenEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscReadOnlyControl;
            _tokenEdit.Dock = System.Windows.Forms.DockStyle.Top;
            _tokenEdit.EditValue = "";
            _tokenEdit.Location = new System.Drawing.Point(0, 30);
            _tokenEdit.Margin = new System.Windows.Forms.Padding(0);
            _tokenEdit.MinimumSize = new System.Drawing.Size(0, 30);
            _tokenEdit.Name = "_tokenEdit";
            _tokenEdit.Properties.AutoHeightMode = DevExpress.XtraEditors.TokenEditAutoHeightMode.RestrictedExpand;
            _tokenEdit.Properties.MaxExpandLines = 3;
            _tokenEdit.Properties.ReadOnly = true;
            _tokenEdit.Properties.SeparatorArray = new string[] { "," };
            _tokenEdit.Properties.ShowTokenGlyph = false;
            _tokenEdit.Size = new System.Drawing.Size(492, 30);
            _tokenEdit.TabIndex = 2;
            // 
            // TokenEditButtonBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(_table);
            this.Name = "TokenEditButtonBox";
            this.Size = new System.Drawing.Size(584, 118);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_tokenEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }        
        #endregion
    }
}
