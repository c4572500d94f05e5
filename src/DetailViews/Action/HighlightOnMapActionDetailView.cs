/*
 * Windows Forms detail view for a highlight-on-map action. The constructor builds the designer
 * controls and subscribes to ViewModelBinding. The handler then binds each field either to a
 * HighlightOnMapActionDetailViewModel or to its parent ActionViewModel. The map box only displays
 * values that the view model computes, and its button runs the command that picks a new map.
 */
using System;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public partial class HighlightOnMapActionDetailView : Csc.Views.DetailView
	{
		public HighlightOnMapActionDetailView()
		{
			InitializeComponent();
			// This is set after InitializeComponent because the action-type control does not exist
			// before that call.
			_actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;
			// Bindings wait for this event because they read ViewModel, which the constructor does
			// not have.
			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding( object sender, EventArgs e )
		{
			// The cast throws InvalidCastException if a view model of any other type is bound to
			// this view.
			var viewModel = (HighlightOnMapActionDetailViewModel)ViewModel;

			// Action type is bound to the parent ActionViewModel rather than this view model, and
			// its value is shown through the enum display-name formatter.
			ControlBindings.AddBinding( _actionType.CscIconTextEditButton.IconTextEdit,
				x => x.EditValue, ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType,
				x => x.FormatWith( Globals.Formatters.EnumDisplayNameFormatter, null ) );

			ControlBindings.AddCommandBinding( _actionType.CscIconTextEditButton.SimpleButton,
				((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand );

			ControlBindings.AddBinding( _title.TextEdit, x => x.EditValue, viewModel, x => x.Title );

			ControlBindings.BindResourceId( _target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId );
			ControlBindings.AddCommandBinding( _target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand );

			// Both map bindings are one-way because MapTitle and MapImage have no setters, so the
			// map changes only through the button's command.
			ControlBindings.AddOneWayBinding( _highlightOn.CscIconTextEditButton.IconTextEdit,
				x => x.Text, viewModel, x => x.MapTitle );

			ControlBindings.AddOneWayBinding( _highlightOn.CscIconTextEditButton.IconTextEdit,
				x => x.Image, viewModel, x => x.MapImage );

			ControlBindings.AddCommandBinding( _highlightOn.CscIconTextEditButton.SimpleButton, viewModel.ChangeVideoWallCommand );

			// A property error manager is attached over the view model so its validation results,
			// including the map rule, can surface in this view.
			ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = ViewModel } );
		}
	}
}
