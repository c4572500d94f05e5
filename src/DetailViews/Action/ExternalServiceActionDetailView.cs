/*
 * Shows an external-service action for editing in six stacked editors: action type, title, target,
 * external service, target action and memo text. The constructor builds the controls and defers
 * all binding to the ViewModelBinding event. OnViewModelBinding then wires each editor to the
 * ExternalServiceActionDetailViewModel and to its parent ActionViewModel. The target-action
 * lookup's list and display text come from one shared manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class ExternalServiceActionDetailView : DetailView
	{
		/// <summary>
		/// Created in the constructor and reused at binding time to set the lookup's source and the
		/// text shown for empty or unlisted IDs.
		/// </summary>
		private readonly RepositoryItemLookUpEditManager _targetActionManager;

		private IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscMemoBox _text;
		private Garvanex.Controls.UserControls.CscLookupEditBox _targetAction;
		private Garvanex.Controls.UserControls.CscIconEditBox _externalService;
		private Garvanex.Controls.UserControls.CscIconEditBox _target;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;

		public ExternalServiceActionDetailView()
		{
			InitializeComponent();

			_actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;
			_targetAction.LookUpEdit.Properties.FormatForLookupEntry();
			_targetActionManager = new RepositoryItemLookUpEditManager(_targetAction.LookUpEdit.Properties);

			// The menu and the popup manager use the same field map and are attached only to the
			// memo editor.
			FieldMenu.CreateAndAttach(_text.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.ViewOrNotification));
			FieldPopupManager.Create(this, FieldMenu.GetFieldMap(FieldMenuPopupType.ViewOrNotification))
				.Register(_text.MemoEdit);

			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// Throws InvalidCastException if the view gets any other view model type; the parent
			// is likewise cast to ActionViewModel below.
			var viewModel = (ExternalServiceActionDetailViewModel)ViewModel;

			// The action type lives on the parent view model and is shown through the enum
			// display-name formatter; its edit is read-only, so it changes only through the button
			// command.
			ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
			ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
			ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
			ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand, BindingOptions.OneWay);
			// Hides the target row whenever IsTargetAssignable is false.
			ControlBindings.AddOneWayBinding(_target, x => x.Visible, viewModel, x => x.IsTargetAssignable);
			ControlBindings.AddBinding(_text.MemoEdit, x => x.EditValue, viewModel, x => x.Data);
			ControlBindings.BindResourceId(_externalService.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ExternalServiceId);
			ControlBindings.AddCommandBinding(_externalService.CscIconTextEditButton.SimpleButton, viewModel.SelectExternalServiceCommand, BindingOptions.OneWay);

			_targetActionManager.BindLookupEditSource(viewModel.Actions);
			// An empty key shows Resources.None; a key not in Actions shows the ActionTitle read
			// at bind time.
			_targetActionManager.HandleEmpty(string.Empty, Resources.None)
				.HandleNotInList(viewModel.ActionTitle);

			// Reapplies the not-in-list text from ActionTitle each time ActionId changes.
			ControlBindings.AddActionBinding(this, viewModel, x => x.ActionId,
				(view, model) => _targetActionManager.HandleNotInList(model.ActionTitle));
			ControlBindings.AddBinding(_targetAction.LookUpEdit, x => x.EditValue, viewModel, x => x.ActionId);

			// Maps property names to on-screen captions before the error manager is registered
			// over this view model.
			viewModel.FieldNames["Title"] = _title.Caption;
			viewModel.FieldNames["ActionId"] = _targetAction.Caption;
			viewModel.FieldNames["ExternalServiceId"] = _externalService.Caption;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows run from the action type at row 0 down to the six-line memo at row 5; captions and
		/// layout come from the view's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceActionDetailView));
			_table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			_text = new Garvanex.Controls.UserControls.CscMemoBox();
			_targetAction = new Garvanex.Controls.UserControls.CscLookupEditBox();
			_externalService = new Garvanex.Controls.UserControls.CscIconEditBox();
			_target = new Garvanex.Controls.UserControls.CscIconEditBox();
			_title = new Garvanex.Controls.UserControls.CscTextBox();
			_actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
			_table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_text.MemoEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_externalService.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_target.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_actionType.IconTextEditProperties)).BeginInit();
			SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.Controls.Add(_text, 0, 5);
			_table.Controls.Add(_targetAction, 0, 4);
			_table.Controls.Add(_externalService, 0, 3);
			_table.Controls.Add(_target, 0, 2);
			_table.Controls.Add(_title, 0, 1);
			_table.Controls.Add(_actionType, 0, 0);
			_table.LineColor = Color.Empty;
			_table.LineWidth = 0F;
			_table.Name = "_table";
			// 
			// _text
			// 
			resources.ApplyResources(_text, "_text");
			_text.EditMaximumSize = new Size(0, 0);
			_text.MemoEditProperties.PreferredHeightLinesCount = 6;
			_text.Name = "_text";
			// 
			// _targetAction
			// 
			resources.ApplyResources(_targetAction, "_targetAction");
			_targetAction.EditMaximumSize = new Size(380, 0);
			_targetAction.Name = "_targetAction";
			// 
			// _externalService
			// 
			resources.ApplyResources(_externalService, "_externalService");
			_externalService.EditMaximumSize = new Size(380, 0);
			_externalService.IconTextEditButtonMaximumSize = new Size(0, 0);
			_externalService.IconTextEditProperties.Image = null;
			_externalService.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
			_externalService.IconTextEditProperties.ReadOnly = true;
			_externalService.IsButtonVisible = true;
			_externalService.Name = "_externalService";
			// 
			// _target
			// 
			resources.ApplyResources(_target, "_target");
			_target.EditMaximumSize = new Size(380, 0);
			_target.IconTextEditButtonMaximumSize = new Size(0, 0);
			_target.IconTextEditProperties.Image = null;
			_target.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
			_target.IconTextEditProperties.ReadOnly = true;
			_target.IsButtonVisible = true;
			_target.Name = "_target";
			// 
			// _title
			// 
			resources.ApplyResources(_title, "_title");
			_title.EditMaximumSize = new Size(380, 0);
			_title.Name = "_title";
			// 
			// _actionType
			// 
			resources.ApplyResources(_actionType, "_actionType");
			_actionType.EditMaximumSize = new Size(380, 0);
			_actionType.IconTextEditButtonMaximumSize = new Size(0, 0);
			_actionType.IconTextEditProperties.Image = null;
			_actionType.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
			_actionType.IconTextEditProperties.ReadOnly = true;
			_actionType.IsButtonVisible = true;
			_actionType.Name = "_actionType";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(_table);
			this.Name = "ExternalServiceActionDetailView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(_text.MemoEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_externalService.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_target.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_actionType.IconTextEditProperties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
