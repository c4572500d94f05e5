/*
 * Lets an operator view and edit one user account by tying designer-built editors to a
 * UserDetailViewModel. The constructor prepares the two lookup editors and subscribes to the
 * view's binding events. Each time a view model is bound, OnViewModelBinding registers two-way,
 * one-way, action and command bindings. It also sets read-only and visibility states by the
 * account's user type and registers an error manager last. On unbinding, the PTZ priority lookup
 * manager is detached from the view model's list, so the next binding can attach a fresh source.
 */
namespace Garvanex.Shell.Views.DetailViews.User
{
    using Garvanex.Controls;
    using Garvanex.Controls.BaseUserControls;
    using Garvanex.Controls.Helpers;
    using Csc.Infrastructure.MacroEngine;
    using CentralServer;

    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using static Garvanex.Controls.Helpers.LookupHelpers;
    using Garvanex.Controls.UserControls;
    using DevExpress.XtraEditors.Controls;
    using Csc.Infrastructure.Extensions;
    using DevExpress.XtraEditors.Repository;
    using Csc.Views;
    using Csc.Infrastructure.Validation;
    using Garvanex.Shell.Properties;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Imm = Csc.Infrastructure.MacroEngine;

    /// <summary>
    /// Edit detailView for an User.
    /// </summary>
    public partial class UserDetailView : DetailView
    {
        /// <summary>
        /// Wraps the PTZ priority lookup editor's repository item. It is created once in the
        /// constructor, gets its data source on every view model binding and has it cleared on
        /// every unbinding.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _ptzPriorityManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserDetailView"/> class.
        /// </summary>
        public UserDetailView()
        {
            // Must run first, because every following line dereferences controls that
            // InitializeComponent creates; before it they are null.
            InitializeComponent();

            // Formats the same Properties object that the manager on the next line wraps, so the
            // manager works on the already-formatted lookup.
            _ptzPriority.LookUpEdit.Properties.FormatForLookupEntry();
            _ptzPriorityManager = new RepositoryItemLookUpEditManager(_ptzPriority.LookUpEdit.Properties);

            _userType.LookUpEdit.Properties.DefaultUi();
            _userType.LookUpEdit.Properties.FormatForLookupEntry();
            // A fixed list of every UserTypeManaged value, shown through the enum display-name
            // formatter. The designer makes this editor read-only and unfocusable, so the list
            // only turns the bound UserType into display text.
            _userType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<UserTypeManaged>().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            // All view-model work happens in these handlers rather than in the constructor,
            // because the view model is read only when ViewModelBinding fires.
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += UserDetailView_ViewModelUnbinding;
        }

        /// <summary>
        /// Unsubscribes the manager and clears its source, releasing the previous view model's
        /// PtzPriorities before another view model can be bound.
        /// </summary>
        private void UserDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _ptzPriorityManager.Unsubscribe();
            _ptzPriorityManager.BindLookupEditSource(null);            
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A hard cast: binding any other view model type throws InvalidCastException here,
            // before any binding is added.
            var viewModel = (UserDetailViewModel)ViewModel;
            // The property name is taken from the lambda, so a rename stays in step, and is mapped
            // to the caption shown beside its editor. Only these two properties get an entry.
            viewModel.FieldNames[Imm.Evaluator.Create<UserDetailViewModel>(p => p.MaximumNumberOfSimultaneousConnections).MemberName()] = _limitConnections.Caption;
            viewModel.FieldNames[Imm.Evaluator.Create<UserDetailViewModel>(p => p.PhoneNumber).MemberName()] = _phoneNumber.Caption;

            // OnPropertyChanged pushes each edit to the view model at once instead of waiting for
            // validation. Most two-way bindings below use the same mode.
            ControlBindings.AddBinding(
                _userType.Edit,
                x => x.EditValue,
                viewModel,
                x => x.UserType,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            // One-way, because the designer makes this check box read-only; the view only reflects
            // the flag.
            ControlBindings.AddOneWayBinding(
                _disabledExternally.Edit,
                x => x.EditValue,
                viewModel,
                x => x.IsDisabledExternally);

            // Also ties visibility to the flag, so the box appears only for accounts where
            // IsDisabledExternally is true.
            ControlBindings.AddOneWayBinding(
                _disabledExternally,
                x => x.Visible,
                viewModel,
                x => x.IsDisabledExternally);

            ControlBindings.AddBinding(
                _login.Edit,
                x => x.EditValue,
                viewModel,
                x => x.Login,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            ControlBindings.AddBinding(
                _fullname.Edit,
                x => x.EditValue,
                viewModel,
                x => x.Fullname,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            ControlBindings.AddBinding(
                _email.Edit,
                x => x.EditValue,
                viewModel,
                x => x.Email,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            ControlBindings.AddBinding(
                _phoneNumber.Edit,
                x => x.EditValue,
                viewModel,
                x => x.PhoneNumber,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);


            // The check box decides whether a password is being set; it also drives the
            // description text chosen just below.
            ControlBindings.AddBinding(
                _password.CheckEdit,
                    x => x.Checked,
                    viewModel,
                    x => x.IsSetPassword,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            ControlBindings.AddActionBinding(
                _password,
                viewModel,
                x => x.IsSetPassword,
                (box, model) =>
                    {
                        // IsSetPassword true picks the "set" text. When it is false, a new user
                        // gets the "new password" text and an existing user gets "not changed".
                        box.DescriptionLabel.Text = model.IsSetPassword
                                                        ? Resources.UserDetailView_DescriptionLabel_IsSetPassword
                                                        : model.IsNew
                                                              ? Resources.UserDetailView_DescriptionLabel_IsNewPassword
                                                              : Resources.UserDetailView_DescriptionLabel_PasswordNotChanged;
                    });

            // For a new user the check box becomes read-only, so whether a password is set cannot
            // be toggled. This follows IsNew through the binding.
            ControlBindings.AddActionBinding(
                _password.CheckEdit,
                viewModel,
                x => x.IsNew, 
                (c, viewModel2) => c.Properties.ReadOnly = viewModel2.IsNew);

            // Assigned once at binding time, unlike the read-only state above, which follows IsNew
            // through a binding.
            _password.Caption = viewModel.IsNew
                                    ? Resources.Passwordbox_Caption_Set
                                    : Resources.Passwordbox_Caption_New;

            ControlBindings.AddBinding(
                    _password.TextEdit,
                    x => x.EditValue,
                    viewModel,
                    x => x.Password,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            // The second text box holds the re-entered password; the designer turns re-entry on
            // for this control.
            ControlBindings.AddBinding(
                    _password.TextEdit2,
                    x => x.EditValue,
                    viewModel,
                    x => x.Password2,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            ControlBindings.AddBinding(
                _passwordNeverExpires.Edit,
                    x => x.EditValue,
                    viewModel,
                    x => x.PasswordNeverExpires,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            ControlBindings.AddBinding(
                _userCannotChangePassword.Edit,
                    x => x.EditValue,
                    viewModel,
                    x => x.UserCannotChangePassword,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            ControlBindings.AddBinding(
                _userMustChangePassword.Edit,
                    x => x.EditValue,
                    viewModel,
                    x => x.UserMustChangePassword,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            ControlBindings.AddBinding(
                _neverLockAccountOnBadPassword.Edit,
                x => x.EditValue,
                viewModel,
                x => x.NeverLockAccountOnBadPassword,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            // Inverted: ticking "user cannot change password" disables "user must change
            // password". For example, UserCannotChangePassword true makes Enabled false.
            ControlBindings.AddOneWayBinding(
                _userMustChangePassword,
                x => x.Enabled,
                viewModel,
                x => x.UserCannotChangePassword,
                x => !x); // Invert, mimeks DetailedCheckbox 

            // Registered without a property selector. The box is enabled only when
            // UserMustChangePassword is false and PasswordNeverExpires is true. For example,
            // must=false and never-expires=true enables it, while must=true disables it whatever
            // the other flag is.
            ControlBindings.AddActionBinding(
                _userCannotChangePassword,
                viewModel,
                (box, model) =>
                    {
                        box.Enabled = !model.UserMustChangePassword && model.PasswordNeverExpires;
                    });

            // Two-way by declaration, but the designer makes this editor read-only, so in practice
            // it only displays the token.
            ControlBindings.AddBinding(
                _resetToken,
                x => x.EditValue,
                viewModel,
                x => x.ResetToken,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            // The button beside the security ID runs GenerateResetTokenCommand. The option asks
            // for the handler to be invoked before the command executes.
            ControlBindings.AddCommandBinding(
                _resetSecurityId,
                viewModel.GenerateResetTokenCommand,
                BindingOptions.InvokeHandlerBeforeCommandExecution);

            ControlBindings.AddBinding(
                _securityId,
                x => x.EditValue,
                viewModel,
                x => x.SecurityId,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            ControlBindings.AddBinding(
                _enabled.CheckEdit,
                    x => x.Checked,
                    viewModel,
                    x => x.IsEnabled,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            // The four password-related controls share one visibility rule, so they all hide or
            // show together as IsPasswordApplicable changes.
            ControlBindings.AddOneWayBinding(
                _passwordNeverExpires,
                x => x.Visible,
                viewModel,
                x => x.IsPasswordApplicable);

            ControlBindings.AddOneWayBinding(
                _userMustChangePassword,
                x => x.Visible,
                viewModel,
                x => x.IsPasswordApplicable);

            ControlBindings.AddOneWayBinding(
                _userCannotChangePassword,
                x => x.Visible,
                viewModel,
                x => x.IsPasswordApplicable);

            ControlBindings.AddOneWayBinding(
                _password,
                x => x.Visible,
                viewModel,
                x => x.IsPasswordApplicable);

            //Readonly settings
            switch (viewModel.UserType)
            {
                // UserType is read once here, so these read-only and visibility choices stay fixed
                // if it changes later. Values with no case keep the designer defaults.
                case UserTypeManaged.Local:
                    // Login is read-only whenever IsLoginEditable is false; fullname below follows
                    // IsEditable, and both keep following their flags through these bindings.
                    ControlBindings.AddOneWayBinding(
                        _login.TextEdit,
                        x => x.ReadOnly,
                        viewModel,
                        x => x.IsLoginEditable,
                        x => !x);

                    ControlBindings.AddOneWayBinding(
                       _fullname.TextEdit,
                       x => x.ReadOnly,
                       viewModel,
                       x => x.IsEditable,
                       x => !x);

                    _email.Edit.ReadOnly = false;
                    _phoneNumber.Edit.ReadOnly = false;
                    // Local accounts hide both the reset token and the security ID rows.
                    _resetTokenWrapper.Visible = false;
                    _securityIdWrapper.Visible = false;
                    break;
                // Windows accounts get all four identity fields read-only, with no binding, and
                // the token rows hidden.
                case UserTypeManaged.Windows:
                    _login.Edit.ReadOnly = true;
                    _fullname.Edit.ReadOnly = true;
                    _email.Edit.ReadOnly = true;
                    _phoneNumber.Edit.ReadOnly = true;
                    _resetTokenWrapper.Visible = false;
                    _securityIdWrapper.Visible = false;
                    break;
                // Same editability rules as Local, but the reset token and security ID rows are
                // shown.
                case UserTypeManaged.Direct:
                    ControlBindings.AddOneWayBinding(
                        _login.TextEdit,
                        x => x.ReadOnly,
                        viewModel,
                        x => x.IsLoginEditable,
                        x => !x);
                    ControlBindings.AddOneWayBinding(
                       _fullname.TextEdit,
                       x => x.ReadOnly,
                       viewModel,
                       x => x.IsEditable,
                       x => !x);

                    _email.TextEdit.ReadOnly = false;
                    _phoneNumber.Edit.ReadOnly = false;
                    _resetTokenWrapper.Visible = true;
                    _securityIdWrapper.Visible = true;
                    break;
            }
            
            // The lookup gets its list before the PtzPriority binding below is added, so the bound
            // value can be matched against the entries.
            _ptzPriorityManager.BindLookupEditSource(viewModel.PtzPriorities);
            _ptzPriorityManager.HandleNotInList(null);
            // Supplies display text for a bound value that has no matching entry in PtzPriorities.
            _ptzPriorityManager.NotInList += PtzPriorityManagerNotInList;

            ControlBindings.AddBinding(
                   _ptzPriority.LookUpEdit,
                       x => x.EditValue,
                       viewModel,
                       x => x.PtzPriority,
                       formatter: null,
                       parser: null,
                       updateMode: DataSourceUpdateMode.OnPropertyChanged,
                       ignoreMode: false);

            ControlBindings.AddBinding(
                _ptzPriorityTimeout,
                    x => x.EditValue,
                    viewModel,
                    x => x.PtzPriorityTimeout,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            // The check box says whether the default connection limit is overridden; the count
            // text box below is enabled only while it is ticked.
            ControlBindings.AddBinding(
                _limitConnections.CheckEdit,
                    x => x.Checked,
                    viewModel,
                    x => x.OverrideDefaultConnectionLimit,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            ControlBindings.AddBinding(
                _limitConnections.TextEdit,
                    x => x.EditValue,
                    viewModel,
                    x => x.MaximumNumberOfSimultaneousConnections,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);

            // Binding Enabled to the override flag leaves the count editor disabled whenever the
            // default limit applies.
            ControlBindings.AddBinding(
                _limitConnections.TextEdit,
                    x => x.Enabled,
                    viewModel,
                    x => x.OverrideDefaultConnectionLimit,
                    formatter: null,
                    parser: null,
                    updateMode: DataSourceUpdateMode.OnPropertyChanged,
                    ignoreMode: false);
            
            // The activation-date check box and date are bound to the account lock expiration
            // properties.
            ControlBindings.AddBinding(
                _setActivationDate.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IsAccountLockExpirationTimeSet,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            ControlBindings.AddBinding(
                _activationDate.DateTimeEdit,
                x => x.DateTime,
                viewModel,
                x => x.AccountLockExpirationTime,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            // Same pattern as activation: the check box records whether an expiration time is set,
            // and the date editor holds it.
            ControlBindings.AddBinding(
                _setExpirationDate.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IsAccountExpirationTimeSet,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            ControlBindings.AddBinding(
                _expirationDate.DateTimeEdit,
                x => x.DateTime,
                viewModel,
                x => x.AccountExpirationTime,
                formatter: null,
                parser: null,
                updateMode: DataSourceUpdateMode.OnPropertyChanged,
                ignoreMode: false);

            // Registered after all bindings, with the view model as its data source, to show the
            // view model's property errors on the controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
        }

        private void PtzPriorityManagerNotInList(object sender, RepositoryItemLookUpEditManager.NotInListEventArgs e)
        {
            // Shows the raw value as text. For example, a priority of 7 that is absent from the
            // list is displayed as "7".
            e.DisplayText = e.Value.ToString();
        }
    }
}
