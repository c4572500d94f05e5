/*
 * Binds the two-factor authentication policy form to its view model. The constructor builds the
 * controls, attaches field-insertion menus and popups to the subject and body editors, and sets
 * the token expiration mask. When a view model is bound, each editor is two-way bound to a view
 * model property, the button to a command and the error holder one way to NotificationProviders,
 * and field captions are recorded. Switching the enabled check box on asks for confirmation unless
 * the loaded value was already on. Unbinding detaches that handler and clears every binding.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Represents an authentication policy view.
    /// </summary>
    public partial class AuthenticationPolicyView : CscXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationPolicyView"/> class.
        /// </summary>
        public AuthenticationPolicyView()
        {
            InitializeComponent();

            ViewModelType = typeof(AuthenticationPolicyViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;

            // Subject and body share the same contact access policy field map, so both offer the
            // same insertable fields in the menu and in the popup below.
            FieldMenu.CreateAndAttach((TextEdit)_subject.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.ContactAccessPolicy));
            FieldMenu.CreateAndAttach((TextEdit)_body.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.ContactAccessPolicy));

            var popupManager = FieldPopupManager.Create(this, FieldMenu.GetFieldMap(FieldMenuPopupType.ContactAccessPolicy));
            popupManager.Register(_body.MemoEdit);
            popupManager.Register(_subject.MemoEdit);
            
            // Replaces the mask loaded from resources in InitializeComponent so the day marker
            // comes from FormatterCollection. If the abbreviation were d, the mask would read
            // dd"d"HH:mm:ss, with days, then hours, minutes and seconds.
            _tokenExpirationTime.Properties.Mask.EditMask = @"dd""" + FormatterCollection.TimeSpanFormatDayAbbreviation + @"""HH:mm:ss";
        }

        private void CheckEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Only a false-to-true change is intercepted; unchecking, or a change from null,
            // passes through untouched.
            if (!Equals(e.OldValue, false) || !Equals(e.NewValue, true))
                return;

            // If the setting was already on when loaded, turning it back on needs no confirmation.
            if (((AuthenticationPolicyViewModel)ViewModel).TryGetOriginalValue(nameof(AuthenticationPolicyViewModel.Enabled), out var originalValue) &&
                Equals(originalValue, true))
            {
                return;
            }

            // The change is rejected first, so any answer other than Yes, including closing the
            // dialog, leaves the box unchecked.
            e.NewValue = false;

            if (DialogUtils.ShowConfirmation(Resources.AuthenticationPolicyView_Enable_2fa_Header, Resources.AuthenticationPolicyView_Enable_2fa_Message,
                    Resources.Dialog_Caption_Question, MessageBoxIcon.Question) ==
                                                                                                                            DialogResult.Yes)
            {
                e.NewValue = true;
            }
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (AuthenticationPolicyViewModel)ViewModel;

            ControlBindings.AddBinding(_enabled.CheckEdit, c => c.EditValue,
                viewModel, vm => vm.Enabled);
            ControlBindings.AddBinding(_tokenExpirationTime, c => c.EditValue,
                viewModel, vm => vm.TokenExpirationTime);
            ControlBindings.AddBinding(_codeExpirationTime, c => c.EditValue,
                viewModel, vm => vm.CodeExpirationTime);
            ControlBindings.AddBinding(_codeGenerationInterval, c => c.EditValue,
                viewModel, vm => vm.NextCodeInterval);
            ControlBindings.AddBinding(_skipLocalAddress.CheckEdit, c => c.EditValue,
                viewModel, vm => vm.SkipForLocalAddress);
            ControlBindings.AddBinding(_subject.MemoEdit, c => c.EditValue,
                viewModel, vm => vm.SubjectTemplate);
            ControlBindings.AddBinding(_body.MemoEdit, c => c.EditValue,
                viewModel, vm => vm.BodyTemplate);

            ControlBindings.AddCommandBinding(_configureAuthNotifications, viewModel, vm => vm.ConfigureAuthNotificationsCommand);

            ControlBindings.AddOneWayBinding(_notificationProvidersErrorHolder, s => s.EditValue, viewModel, vm => vm.NotificationProviders);

            // Stores each property's on-screen caption in the view model, keyed by property name
            // through nameof so the keys follow renames.
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.Enabled)] = _enabled.Caption;
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.TokenExpirationTime)] = _tokenExpirationTimeWrapper.Caption;
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.CodeExpirationTime)] = _codeExpirationTimeWrapper.Caption;
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.NextCodeInterval)] = _codeGenerationIntervalWrapper.Caption;
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.SubjectTemplate)] = _subject.Caption;
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.BodyTemplate)] = _body.Caption;
            viewModel.FieldNames[nameof(AuthenticationPolicyViewModel.SkipForLocalAddress)] = _skipLocalAddress.Caption;

            // Registered after all bindings, with the bound view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            _enabled.CheckEdit.EditValueChanging += CheckEdit_EditValueChanging;
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Balances the subscription made on each bind; without this, a second bind would raise
            // the confirmation twice for one click.
            _enabled.CheckEdit.EditValueChanging -= CheckEdit_EditValueChanging;

            ControlBindings.Clear();
        }
    }
}
