/*
 * Binds the door detail page's editors to the DoorConfigViewModel reached through the page view
 * model's ParentViewModel, and drops those bindings on unbinding. The constructor builds the
 * controls, then hooks the binding and unbinding handlers. Title is bound two-way. Each of the
 * three identifier boxes is read-only in the designer and is paired with the view model command
 * behind its button, so the button is how a value gets picked. Captions are copied into the view
 * model's FieldNames, and an error manager is registered over the same view model.
 */
#region

using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

#endregion

namespace Garvanex.Shell.Views.DetailViews.DoorConfig
{
    public partial class DoorConfigDetailPageView : CscXtraView
    {
        #region Constructors

        public DoorConfigDetailPageView()
        {
            InitializeComponent();
            // OnViewModelBinding casts ViewModel to this type before taking its ParentViewModel.
            ViewModelType = typeof(GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Binds required properties to generic view.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The double cast throws InvalidCastException if the page model is not a
            // GarvanexPageViewModel or its parent is not a DoorConfigViewModel.
            var viewModel = (DoorConfigViewModel) ((GarvanexPageViewModel) ViewModel).ParentViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, null);

            // The integer identifiers go through BindResourceId. SystemId is a string and is bound
            // separately below.
            ControlBindings.BindResourceId(_accessControlId.CscIconTextEditButton.IconTextEdit, viewModel, x => x.AccessControlConfigId);

            ControlBindings.AddCommandBinding(_accessControlId.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectAccessControlConfigIdCommand);

            // This binding is one-way, so the box only shows SystemId, which has a private setter.
            ControlBindings.AddOneWayBinding(_systemId.CscIconTextEditButton.IconTextEdit, x => x.Text, viewModel, x => x.SystemId, null);

            ControlBindings.AddCommandBinding(_systemId.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectSystemIdCommand);

            ControlBindings.BindResourceId(_channelId.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId);
            ControlBindings.AddCommandBinding(_channelId.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelIdCommand);

            // The keys are the view model's property names. The values are the captions of the
            // matching controls.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["AccessControlConfigId"] = _accessControlId.Caption;
            viewModel.FieldNames["SystemId"] = _systemId.Caption;
            viewModel.FieldNames["ChannelId"] = _channelId.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = viewModel});
        }

        private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // This clears everything added in OnViewModelBinding, so a later binding starts from
            // an empty set.
            ControlBindings.Clear();
        }

        #endregion
    }
}
