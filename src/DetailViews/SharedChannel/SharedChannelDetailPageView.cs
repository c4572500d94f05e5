/*
 * Fills a lookup of shared channel types and binds every editor to a SharedChannelDetailViewModel
 * when ViewModelBinding fires. The authentication check box shows or hides the username and
 * password fields, while the whole authentication table's visibility is bound separately to
 * IsAuthenticationApplicable. Caption texts are copied into the view model's FieldNames maps, and
 * an error manager is registered with the view model as its data source.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    /// <summary>
    /// View for editing shared channel in the settings page.
    /// </summary>
    public partial class SharedChannelDetailPageView : DetailPageView
    {
        /// <summary>
        /// Holds every SharedChannelTypes value except None as lookup entries, so None can never be
        /// picked in the sharing type editor.
        /// </summary>
        private readonly BindingList<Csc.Infrastructure.Utililities.ILookupEntry> _sharedChannelTypeList = new BindingList<Csc.Infrastructure.Utililities.ILookupEntry>(Enum.GetValues(typeof (SharedChannelTypes))
                                                                                                                                                                .Cast<SharedChannelTypes>()
                                                                                                                                                                .Where(x => x!=SharedChannelTypes.None)
                                                                                                                                                                .ToLookupEntries<SharedChannelTypes>()
                                                                                                                                                                .Cast<Csc.Infrastructure.Utililities.ILookupEntry>()
                                                                                                                                                                .ToList());

        /// <summary>
        /// Constructor.
        /// </summary>
        public SharedChannelDetailPageView()
        {
            InitializeComponent();

            // The binding handler casts ViewModel to this type, so the two must stay in step.
            ViewModelType = typeof(SharedChannelDetailViewModel);

            ViewModelBinding += DeviceDetailView_ViewModelBinding;

            _authentication.CheckEdit.CheckStateChanged += CheckEdit_CheckStateChanged;

            _sharingType.LookUpEdit.Properties.DefaultUi();

            // Binds the editor to the fixed list built in the field initializer.
            _sharingType.LookUpEdit.Properties.BindLookupEditSource(_sharedChannelTypeList);

            // Runs the handler once so the fields match the check box's starting state, which the
            // designer sets to unchecked; the event only fires on later changes.
            CheckEdit_CheckStateChanged(_authentication.CheckEdit, EventArgs.Empty);
        }

        /// <summary>
        /// Username and password visibility both follow the authentication check box directly.
        /// </summary>
        private void CheckEdit_CheckStateChanged(object sender, EventArgs e)
        {
            using (_authenicationTable.NoLayout())
            {
                _username.Visible = _authentication.CheckEdit.Checked;

                _password.Visible = _authentication.CheckEdit.Checked;
            }
        }

        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (SharedChannelDetailViewModel)ViewModel;
            
            ControlBindings.AddBinding(_sharingType.LookUpEdit, x => x.EditValue, viewModel, x => x.SharedChannelType);
            
            // The channel editor is read-only; its text and image come from SourceChannel, and
            // changing the channel goes through the button's SelectChannelCommand.
            ControlBindings.AddBinding(_channel.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceChannel.Text);

            ControlBindings.AddBinding(_channel.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.SourceChannel.Image);
           
            ControlBindings.AddCommandBinding(_channel.CscIconTextEditButton.SimpleButton, viewModel.SelectChannelCommand);

            ControlBindings.AddBinding(_rtmpUrl.TextEdit, x => x.EditValue, viewModel, x => x.Url);
            
            ControlBindings.AddBinding(_useSubstream.CheckEdit, x => x.EditValue, viewModel, x => x.UseSubstream);

            ControlBindings.AddBinding(_useAudio.CheckEdit, x => x.EditValue, viewModel, x => x.UseAudio);

            ControlBindings.AddBinding(_authentication.CheckEdit, x => x.EditValue, viewModel, x => x.UseAuthentication);

            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username);

            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel, x => x.Password);

            // Hides the whole authentication block, check box included, whenever the view model
            // reports authentication as not applicable, independent of the check box state.
            ControlBindings.AddBinding(_authenicationTable, x => x.Visible, viewModel, x => x.IsAuthenticationApplicable);

            // Maps property names to the captions shown on screen, here for SourceChannel.Text,
            // Url and Username.
            viewModel.SourceChannel.FieldNames["Text"] = _channel.Caption; 

            viewModel.FieldNames["Url"] = _rtmpUrl.Caption;

            viewModel.FieldNames["Username"] = _username.Caption;

            // Registered after all bindings, with the error manager reading from ViewModel.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }
    }
}
