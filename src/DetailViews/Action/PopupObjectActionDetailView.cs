/*
 * View for a popup-object action. The constructor sets up the screen lookup so that values missing
 * from its list still show text. The binding handler then connects the fields to a
 * PopupObjectActionDetailViewModel and its parent ActionViewModel. The video-wall box displays
 * values from the view model, and its button runs the change command. The screen lookup is shown
 * or hidden according to the chosen video wall, and the viewport field's validation messages use
 * its caption as the field name.
 */
using System;
using Garvanex.Controls.BaseUserControls;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public partial class PopupObjectActionDetailView : Csc.Views.DetailView
	{
		/// <summary>
		/// This manager is owned by the view. During binding it is fed the view model's Screens
		/// list as the lookup source.
		/// </summary>
		private readonly LookupHelpers.RepositoryItemLookUpEditManager _screenIndexManager;

		public PopupObjectActionDetailView()
		{
			InitializeComponent();
			_actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;
			_screenIndex.LookUpEdit.Properties.FormatForLookupEntry();
			_screenIndexManager = new LookupHelpers.RepositoryItemLookUpEditManager( _screenIndex.LookUpEdit.Properties );
			_screenIndexManager.HandleEmpty( null, null );
			_screenIndexManager.HandleNotInList( null );
			// A value that is not in the list shows its own string. For example, a screen index 3
			// that is absent from Screens still displays "3", and a null value gets null display
			// text.
			_screenIndexManager.NotInList += ( sender, e ) =>
			{
				e.DisplayText = e.Value?.ToString();
			};
			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding( object sender, EventArgs e )
		{
			// The cast throws InvalidCastException if a view model of any other type is bound.
			var viewModel = (PopupObjectActionDetailViewModel)ViewModel;

			ControlBindings.AddBinding( _actionType.CscIconTextEditButton.IconTextEdit,
				x => x.EditValue, ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType,
				x => x.FormatWith( Globals.Formatters.EnumDisplayNameFormatter, null ) );

			ControlBindings.AddCommandBinding( _actionType.CscIconTextEditButton.SimpleButton,
				((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand );

			ControlBindings.AddBinding( _title.TextEdit, x => x.EditValue, viewModel, x => x.Title );

			ControlBindings.BindResourceId( _target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId );
			ControlBindings.AddCommandBinding( _target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand );

			ControlBindings.AddOneWayBinding( _videoWall.CscIconTextEditButton.IconTextEdit,
				x => x.Text, viewModel, x => x.VideoWallTitle );

			// The icon comes from RecordingProfileImage, while the text comes from VideoWallTitle.
			ControlBindings.AddOneWayBinding( _videoWall.CscIconTextEditButton.IconTextEdit,
				x => x.Image, viewModel, x => x.RecordingProfileImage );

			ControlBindings.AddCommandBinding( _videoWall.CscIconTextEditButton.SimpleButton, viewModel.ChangeVideoWallCommand );

			ControlBindings.AddActionBinding( this, viewModel, x => x.VideoWall, ( v, m ) =>
			{
				// This runs when VideoWall changes. The screen lookup is hidden when no video wall
				// is set or when its Id is 0.
				_screenIndex.Visible = m.VideoWall != null && m.VideoWall.Id != 0;
			} );
			// Screens fills the lookup list. ScreenDisplayIndex values that are not among them
			// reach the NotInList handler above.
			_screenIndexManager.BindLookupEditSource( viewModel.Screens );
			ControlBindings.AddBinding( _screenIndex.LookUpEdit, x => x.EditValue, viewModel, x => x.ScreenDisplayIndex );
			ControlBindings.AddBinding( _viewPortIndex.TextEdit, x => x.EditValue, viewModel, x => x.ViewPortId );

			// Errors on ViewPortId are labelled by the FieldNames entry set right after this,
			// which uses the viewport box caption.
			ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = ViewModel } );

			( (ValidatableViewModel)viewModel ).FieldNames[nameof( PopupObjectActionDetailViewModel.ViewPortId )] = _viewPortIndex.Caption;
		}
	}
}
