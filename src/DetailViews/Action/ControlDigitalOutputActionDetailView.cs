/*
 * Edits a control-digital-output action by binding its editors to
 * ControlDigitalOutputActionDetailViewModel and to that model's parent ActionViewModel. The
 * constructor prepares the output and mode lookups so that an empty value shows the "None" text
 * and a value missing from the list is still accepted. OnViewModelBinding runs when a view model
 * is attached. It binds the action type, title, target, output and mode editors, then registers an
 * error manager that shows the view model's validation errors.
 */
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Data.Formatters;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class ControlDigitalOutputActionDetailView : DetailView
	{
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		private Garvanex.Controls.UserControls.CscIconEditBox _target;
		private Garvanex.Controls.UserControls.CscLookupEditBox _output;
		private Garvanex.Controls.UserControls.CscLookupEditBox _mode;
		protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;

		public ControlDigitalOutputActionDetailView()
		{
			InitializeComponent();

			_actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;
			_output.LookUpEdit.Properties.DefaultUi();
			_output.LookUpEdit.Properties.FormatForLookupEntry();
			// Empty text maps to string.Empty, which is the value the view model uses for "no
			// output". HandleNotInList lets a saved id that the device no longer offers stay in
			// the editor instead of being rejected.
			_output.LookUpEdit.HandleEmptyText = true;
			_output.LookUpEdit.HandleNotInList = true;
			_output.LookUpEdit.EmptyText = Properties.Resources.None;
			_output.LookUpEdit.EmptyValue = string.Empty;

			_mode.LookUpEdit.Properties.DefaultUi();
			_mode.LookUpEdit.Properties.FormatForLookupEntry();
			_mode.LookUpEdit.HandleEmptyText = true;
			_mode.LookUpEdit.HandleNotInList = true;
			_mode.LookUpEdit.EmptyText = Properties.Resources.None;
			_mode.LookUpEdit.EmptyValue = string.Empty;

			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, System.EventArgs e)
		{
			// The cast throws InvalidCastException if any other view model type is attached.
			var vm = (ControlDigitalOutputActionDetailViewModel)ViewModel;

			// The action type belongs to the parent ActionViewModel and is shown through the enum
			// display-name formatter. The edit is read-only, so only the button command next to it
			// changes the value.
			ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit,
				x => x.EditValue,
				((ActionViewModel)vm.ParentViewModel),
				x => x.ActionType,
				x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter, null),
				null,
				DataSourceUpdateMode.OnPropertyChanged,
				false);
			ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
				((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand);

			ControlBindings.AddBinding(_title.TextEdit,
				x => x.Text,
				vm,
				x => x.Title,
				null,
				null,
				DataSourceUpdateMode.OnPropertyChanged,
				false);

			ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
			ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton,
				vm.ChangeTargetCommand);

			// The lookup keys are output ids and the display text comes from IdTitlePairFormatter.
			_output.LookUpEdit.Properties.DataSource = vm.Outputs.ToLookupEntryList(x => x.Id, new IdTitlePairFormatter());
			// When the bound id is not in the list, the editor falls back to OutputTitle. For
			// example, an output that has been removed from the device still shows its saved
			// title.
			_output.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => vm.OutputTitle);

			ControlBindings.AddBinding(_output.LookUpEdit,
				x => x.EditValue,
				vm,
				x => x.OutputId,
				null, 
				null,
				DataSourceUpdateMode.OnPropertyChanged,
				false);

			_mode.LookUpEdit.Properties.DataSource = vm.Modes.ToLookupEntryList(x => x.Id, new IdTitlePairFormatter());
			_mode.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => vm.ModeTitle);

			// The mode lookup follows the same pattern as the output lookup: modes are keyed by
			// id, and ModeTitle is the fallback text.
			ControlBindings.AddBinding(_mode.LookUpEdit,
				x => x.EditValue,
				vm,
				x => x.ModeId,
				null,
				null,
				DataSourceUpdateMode.OnPropertyChanged,
				false);

			// Errors come from the view model's validation rules, such as an output or mode id
			// that is not in its current list.
			ControlBindings.Register(
				new DxPropertyErrorManager(this)
				{
					DataSource = ViewModel
				});
		}

		/// <summary>
		/// The designer components are released only on an explicit dispose, not when called from
		/// the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Places five editors in one table column: action type in row 0, title in row 1, target in
		/// row 2, output in row 3 and mode in row 4. Layout is suspended and BeginInit/EndInit
		/// bracket the setup, so sizes and resources are applied before the first layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDigitalOutputActionDetailView));
			_table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			_mode = new Garvanex.Controls.UserControls.CscLookupEditBox();
			_target = new Garvanex.Controls.UserControls.CscIconEditBox();
			_title = new Garvanex.Controls.UserControls.CscTextBox();
			_output = new Garvanex.Controls.UserControls.CscLookupEditBox();
			_actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
			_table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_target.IconTextEditProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_actionType.IconTextEditProperties).BeginInit();
			SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.Controls.Add(_actionType, 0, 0);
			_table.Controls.Add(_mode, 0, 4);
			_table.Controls.Add(_target, 0, 2);
			_table.Controls.Add(_title, 0, 1);
			_table.Controls.Add(_output, 0, 3);
			_table.LineColor = System.Drawing.Color.Empty;
			_table.LineWidth = 0f;
			_table.Name = "_table";
			// 
			// _mode
			// 
			resources.ApplyResources(_mode, "_mode");
			_mode.EditMaximumSize = new System.Drawing.Size(380, 0);
			_mode.Name = "_mode";
			// 
			// _target
			// 
			resources.ApplyResources(_target, "_target");
			_target.EditMaximumSize = new System.Drawing.Size(380, 0);
			_target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_target.IconTextEditProperties.Image = null;
			_target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_target.IconTextEditProperties.ReadOnly = true;
			_target.IsButtonVisible = true;
			_target.Name = "_target";
			// 
			// _title
			// 
			resources.ApplyResources(_title, "_title");
			_title.EditMaximumSize = new System.Drawing.Size(380, 0);
			_title.Name = "_title";
			// 
			// _output
			// 
			resources.ApplyResources(_output, "_output");
			_output.EditMaximumSize = new System.Drawing.Size(380, 0);
			_output.Name = "_output";
			// 
			// _actionType
			// 
			resources.ApplyResources(_actionType, "_actionType");
			_actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
			_actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_actionType.IconTextEditProperties.Image = null;
			_actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_actionType.IconTextEditProperties.ReadOnly = true;
			_actionType.IsButtonVisible = true;
			_actionType.Name = "_actionType";
			// 
			// ControlDigitalOutputActionDetailView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_table);
			Name = "ControlDigitalOutputActionDetailView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)_target.IconTextEditProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)_actionType.IconTextEditProperties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
