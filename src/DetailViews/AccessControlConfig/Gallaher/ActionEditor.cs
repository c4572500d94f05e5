/*
 * Shows one action's fields (id, title, type, priority, message, details, door) and ties them to
 * an ActionEditorViewModel. The constructor builds the controls, then hooks Validating and
 * ViewModelBinding. Once a view model is bound, the binding handler wires the text fields two-way,
 * shows type and door one-way as display names with their own pick commands, binds Apply and
 * Cancel, and hides the view when there is no item. Validating stops focus from leaving while the
 * view model reports unsaved changes, unless Cancel is focused. The view model's Activated event
 * refocuses this view until the bindings are disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Data;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    public class ActionEditor : CscXtraView
    {
        #region Designer generated code
        
        private IContainer components;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.UserControls.CscTextBox _message;
        private Garvanex.Controls.UserControls.CscTextBox _id;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconEditBox _type;
        private Garvanex.Controls.UserControls.CscIconEditBox _door;
        private Garvanex.Controls.UserControls.CscTextBox _details;
        private Garvanex.Controls.UserControls.CscTextBox _priority;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.UserControls.CscLine _botomLine;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose (disposing true), then lets
        /// the base class release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose(  );
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Rows are set by grid position, not by Add order, so top to bottom they read id, title,
		/// type, priority, message, details, door. Type and door are read-only and change only
		/// through their Change... buttons. Cancel has CausesValidation false, so clicking it does
		/// not raise the Validating check.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._priority = new Garvanex.Controls.UserControls.CscTextBox();
			this._door = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._details = new Garvanex.Controls.UserControls.CscTextBox();
			this._type = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._message = new Garvanex.Controls.UserControls.CscTextBox();
			this._id = new Garvanex.Controls.UserControls.CscTextBox();
			this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
			this._botomLine = new Garvanex.Controls.UserControls.CscLine();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._priority.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._door.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._details.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._type.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._message.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._id.TextEditProperties)).BeginInit();
			this._commandFlowLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _scrollable
			// 
			this._scrollable.BackColor = System.Drawing.Color.Transparent;
			this._scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
			this._scrollable.Location = new System.Drawing.Point(0, 51);
			this._scrollable.Margin = new System.Windows.Forms.Padding(0);
			this._scrollable.Name = "_scrollable";
			this._scrollable.Panel.Controls.Add(this._innerTableLayout);
			this._scrollable.Size = new System.Drawing.Size(595, 292);
			this._scrollable.TabIndex = 9;
			// 
			// _innerTableLayout
			// 
			this._innerTableLayout.AutoSize = true;
			this._innerTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._innerTableLayout.ColumnCount = 1;
			this._innerTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._innerTableLayout.Controls.Add(this._priority, 0, 3);
			this._innerTableLayout.Controls.Add(this._door, 0, 6);
			this._innerTableLayout.Controls.Add(this._details, 0, 5);
			this._innerTableLayout.Controls.Add(this._type, 0, 2);
			this._innerTableLayout.Controls.Add(this._title, 0, 1);
			this._innerTableLayout.Controls.Add(this._message, 0, 4);
			this._innerTableLayout.Controls.Add(this._id, 0, 0);
			this._innerTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
			this._innerTableLayout.LineWidth = 0F;
			this._innerTableLayout.Location = new System.Drawing.Point(0, 0);
			this._innerTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this._innerTableLayout.Name = "_innerTableLayout";
			this._innerTableLayout.Padding = new System.Windows.Forms.Padding(5);
			this._innerTableLayout.RowCount = 7;
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._innerTableLayout.Size = new System.Drawing.Size(578, 605);
			this._innerTableLayout.TabIndex = 0;
			// 
			// _priority
			// 
			this._priority.AutoSize = true;
			this._priority.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._priority.Caption = "Priority";
			this._priority.Description = "Priority";
			this._priority.Dock = System.Windows.Forms.DockStyle.Top;
			this._priority.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._priority.Location = new System.Drawing.Point(10, 265);
			this._priority.Margin = new System.Windows.Forms.Padding(5);
			this._priority.Name = "_priority";
			this._priority.Size = new System.Drawing.Size(558, 75);
			this._priority.TabIndex = 9;
			this._priority.TextEditProperties.UseChangedBackColor = true;
			// 
			// _door
			// 
			this._door.AutoSize = true;
			this._door.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._door.ButtonText = "Change...";
			this._door.Caption = "Door";
			this._door.Description = "Door";
			this._door.Dock = System.Windows.Forms.DockStyle.Top;
			this._door.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._door.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._door.IconTextEditProperties.Image = null;
			this._door.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.LeftAlign;
			this._door.IconTextEditProperties.ReadOnly = true;
			this._door.IsButtonVisible = true;
			this._door.Location = new System.Drawing.Point(10, 520);
			this._door.Margin = new System.Windows.Forms.Padding(5);
			this._door.Name = "_door";
			this._door.Size = new System.Drawing.Size(558, 75);
			this._door.TabIndex = 8;
			// 
			// _details
			// 
			this._details.AutoSize = true;
			this._details.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._details.Caption = "Details";
			this._details.Description = "Details";
			this._details.Dock = System.Windows.Forms.DockStyle.Top;
			this._details.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._details.Location = new System.Drawing.Point(10, 435);
			this._details.Margin = new System.Windows.Forms.Padding(5);
			this._details.Name = "_details";
			this._details.Size = new System.Drawing.Size(558, 75);
			this._details.TabIndex = 7;
			this._details.TextEditProperties.UseChangedBackColor = true;
			// 
			// _type
			// 
			this._type.AutoSize = true;
			this._type.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._type.ButtonText = "Change...";
			this._type.Caption = "Type";
			this._type.Description = "Type";
			this._type.Dock = System.Windows.Forms.DockStyle.Top;
			this._type.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._type.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._type.IconTextEditProperties.Image = null;
			this._type.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.LeftAlign;
			this._type.IconTextEditProperties.ReadOnly = true;
			this._type.IsButtonVisible = true;
			this._type.Location = new System.Drawing.Point(10, 180);
			this._type.Margin = new System.Windows.Forms.Padding(5);
			this._type.Name = "_type";
			this._type.Size = new System.Drawing.Size(558, 75);
			this._type.TabIndex = 6;
			// 
			// _title
			// 
			this._title.AutoSize = true;
			this._title.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._title.Caption = "Title";
			this._title.Description = "Title";
			this._title.Dock = System.Windows.Forms.DockStyle.Top;
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Location = new System.Drawing.Point(10, 95);
			this._title.Margin = new System.Windows.Forms.Padding(5);
			this._title.Name = "_title";
			this._title.Size = new System.Drawing.Size(558, 75);
			this._title.TabIndex = 5;
			this._title.TextEditProperties.UseChangedBackColor = true;
			// 
			// _message
			// 
			this._message.AutoSize = true;
			this._message.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._message.Caption = "Message";
			this._message.Description = "Message";
			this._message.Dock = System.Windows.Forms.DockStyle.Top;
			this._message.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._message.Location = new System.Drawing.Point(10, 350);
			this._message.Margin = new System.Windows.Forms.Padding(5);
			this._message.Name = "_message";
			this._message.Size = new System.Drawing.Size(558, 75);
			this._message.TabIndex = 2;
			this._message.TextEditProperties.UseChangedBackColor = true;
			// 
			// _id
			// 
			this._id.AutoSize = true;
			this._id.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._id.Caption = "Id";
			this._id.Description = "Action id";
			this._id.Dock = System.Windows.Forms.DockStyle.Top;
			this._id.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._id.Location = new System.Drawing.Point(10, 10);
			this._id.Margin = new System.Windows.Forms.Padding(5);
			this._id.Name = "_id";
			this._id.Size = new System.Drawing.Size(558, 75);
			this._id.TabIndex = 0;
			this._id.TextEditProperties.ReadOnly = true;
			this._id.TextEditProperties.UseChangedBackColor = true;
			// 
			// _header
			// 
			this._header.AutoSize = true;
			this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// _header.ControlPanel
			// 
			this._header.ControlPanel.AutoSize = true;
			this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
			this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
			this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
			this._header.ControlPanel.Name = "Panel";
			this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
			this._header.ControlPanel.TabIndex = 17;
			this._header.Dock = System.Windows.Forms.DockStyle.Top;
			this._header.DrawLine = ((bool?)(true));
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ClosePinMaximizeMinimize;
			this._header.IsFormHeader = false;
			this._header.Location = new System.Drawing.Point(0, 0);
			this._header.Margin = new System.Windows.Forms.Padding(0);
			this._header.Name = "_header";
			this._header.Size = new System.Drawing.Size(595, 51);
			this._header.TabIndex = 14;
			this._header.Text = "Edit action";
			// 
			// _commandFlowLayout
			// 
			this._commandFlowLayout.AutoSize = true;
			this._commandFlowLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._commandFlowLayout.Controls.Add(this._apply);
			this._commandFlowLayout.Controls.Add(this._cancel);
			this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
			this._commandFlowLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._commandFlowLayout.Location = new System.Drawing.Point(0, 343);
			this._commandFlowLayout.Margin = new System.Windows.Forms.Padding(0);
			this._commandFlowLayout.Name = "_commandFlowLayout";
			this._commandFlowLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
			this._commandFlowLayout.Size = new System.Drawing.Size(595, 50);
			this._commandFlowLayout.TabIndex = 15;
			// 
			// _apply
			// 
			this._apply.AutoSize = true;
			this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
			this._apply.Location = new System.Drawing.Point(15, 10);
			this._apply.Margin = new System.Windows.Forms.Padding(5);
			this._apply.MinimumSize = new System.Drawing.Size(0, 30);
			this._apply.Name = "_apply";
			this._apply.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._apply.Size = new System.Drawing.Size(66, 30);
			this._apply.TabIndex = 0;
			this._apply.Text = "Apply";
			// 
			// _cancel
			// 
			this._cancel.AutoSize = true;
			this._cancel.CausesValidation = false;
			this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
			this._cancel.Location = new System.Drawing.Point(91, 10);
			this._cancel.Margin = new System.Windows.Forms.Padding(5);
			this._cancel.MinimumSize = new System.Drawing.Size(0, 30);
			this._cancel.Name = "_cancel";
			this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._cancel.Size = new System.Drawing.Size(71, 30);
			this._cancel.TabIndex = 1;
			this._cancel.Text = "Cancel";
			// 
			// _botomLine
			// 
			this._botomLine.AutoSize = true;
			this._botomLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._botomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._botomLine.LineWidth = 1;
			this._botomLine.Location = new System.Drawing.Point(0, 342);
			this._botomLine.Margin = new System.Windows.Forms.Padding(0);
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			this._botomLine.Size = new System.Drawing.Size(595, 1);
			this._botomLine.TabIndex = 16;
			// 
			// ActionEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._botomLine);
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._header);
			this.Controls.Add(this._commandFlowLayout);
			this.Name = "ActionEditor";
			this.Size = new System.Drawing.Size(595, 393);
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._priority.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._door.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._details.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._type.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._message.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._id.TextEditProperties)).EndInit();
			this._commandFlowLayout.ResumeLayout(false);
			this._commandFlowLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        public ActionEditor()
        {
            InitializeComponent();
            // All wiring happens in the binding handler, so ViewModel must be an
            // ActionEditorViewModel by then, or the cast there throws.
            Validating += EditorView_Validating;
            ViewModelBinding += ActionEditor_ViewModelBinding;
        }

        private void ActionEditor_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (ActionEditorViewModel) ViewModel;

            // Id flows only from the view model and its box is read-only; the field is shown only
            // when the Control feature check passes.
            ControlBindings.AddOneWayBinding<CscTextEdit, object, ActionEditorViewModel, string>(_id.Edit, x => x.EditValue, vm, x => x.Id, null);
            _id.Visible = new FeatureRestriction(Feature.Control).CheckAccess();

            //title            
            ControlBindings.AddBinding<CscTextEdit, object, ActionEditorViewModel, string>(_title.Edit, x => x.EditValue, vm,
                                                                                           x => x.Title, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            // Each editable text field pairs a two-way binding that writes on every property
            // change with BindIsChanged for the same property.
            ControlBindings.BindIsChanged(_title.Edit, vm, x => x.Title);

            //type
            ControlBindings.AddOneWayBinding<CscIconTextEdit, object, ActionEditorViewModel, string>(_type.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm,
                                                                                                     x => x.Type, s => s != null ?vm.AccessControlContext.EventTypes?.GetValueOrDefault(s)?.Name??s : Resources.None );
            // The converter shows Resources.None for a null Type. A key found in EventTypes shows
            // that entry's Name, so key "5" with Name "Alarm" shows "Alarm". A missing key or null
            // EventTypes shows the raw key.
            ControlBindings.BindIsChanged(_type.CscIconTextEditButton.IconTextEdit, vm, x => x.Type);
            ControlBindings.AddCommandBinding(_type.CscIconTextEditButton.SimpleButton, vm.SelectTypeCommand);

            //priotity
            ControlBindings.AddBinding<CscTextEdit, object, ActionEditorViewModel, int?>(_priority.Edit, x => x.EditValue, vm,
                                                                                         x => x.Priority, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            // Priority is an int? bound through a plain text editor, so entered text must convert
            // to a number.
            ControlBindings.BindIsChanged(_priority.Edit, vm, x => x.Priority);

            //message
            ControlBindings.AddBinding<CscTextEdit, object, ActionEditorViewModel, string>(_message.Edit, x => x.EditValue, vm,
                                                                                           x => x.Message, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.BindIsChanged(_message.Edit, vm, x => x.Message);

            //details
            ControlBindings.AddBinding<CscTextEdit, object, ActionEditorViewModel, string>(_details.Edit, x => x.EditValue, vm,
                                                                                           x => x.Details, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.BindIsChanged(_details.Edit, vm, x => x.Details);

            //door
            ControlBindings.AddOneWayBinding<CscIconTextEdit, object, ActionEditorViewModel, string>(_door.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.Door
                                                                                               , s => s != null ? vm.AccessControlContext.Doors?.GetValueOrDefault(s)?.Name ?? s : Resources.None);
            // Same conversion as Type, looked up in Doors.
            ControlBindings.BindIsChanged(_door.CscIconTextEditButton.IconTextEdit, vm, x => x.Door);
            ControlBindings.AddCommandBinding(_door.CscIconTextEditButton.SimpleButton, vm.SelectDoorCommand);

            ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand);
            // The whole view is hidden while the view model has no item.
            ControlBindings.AddOneWayBinding<ActionEditor, bool, ActionEditorViewModel, bool>(this, x => x.Visible,
                                                                                              vm, x => x.HasItem);
            // Both error presenters read from the view model, so its errors surface on this view's
            // controls.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
            ControlBindings.Register(new Garvanex.Controls.Helpers.ValidationErrorUiInformer(this)
            {
                DataSource = ViewModel
            });

            // Stores each field's on-screen caption under its property name; Id gets no entry.
            vm.FieldNames["Title"] = _title.Caption;
            vm.FieldNames["Type"] = _type.Caption;
            vm.FieldNames["Priority"] = _priority.Caption;
            vm.FieldNames["Message"] = _message.Caption;
            vm.FieldNames["Details"] = _details.Caption;
            vm.FieldNames["Door"] = _door.Caption;

            //user can switch to another view while we wait for child window to close
            //and switch back to the view.
            //We need to activate/focus only newly shown view
            vm.Activated += Vm_Activated;
            // Unsubscribes when the bindings are disposed, so a discarded view no longer reacts to
            // Activated.
            ControlBindings.Register(new DisposeAction(() => { vm.Activated -= Vm_Activated; }));
        }

        private void EditorView_Validating(object sender, CancelEventArgs e)
        {
            // Unbound views skip the check. A focused Cancel button also skips it, so cancelling
            // is never blocked.
            if ( IsBound )
            {
                if ( !Csc.Infrastructure.Bindings.Helpers.IsCancelButtonFocused( FindForm(  ) ) )
                {
                    var viewmodel = (ActionEditorViewModel) ViewModel;
                    // DetectChanges runs first so IsChanged reflects the current edits.
                    viewmodel.DetectChanges(  );
                    if ( viewmodel.IsChanged )
                    {
                        DialogUtils.ShowWarning( "Item is not saved.", "You need to complete the editing of the selected items(s) to proceed. ", "Warning" );
                        // Cancelling keeps focus here; the queued reset then clears the
                        // failed-validation state of the control that tried to take focus.
                        e.Cancel = true;
                        this.PostResetFocusedControlValidationCancelled();
                    }
                }
            }
        }

        private void Vm_Activated(object sender, EventArgs e)
        {
            Focus();
        }
    }
}
