/*
 * Binds the failover tab's controls to a FailoverViewModel. The cluster and server boxes show a
 * read-only title and icon, and only the cluster button runs a view model command. The three
 * timeouts and the auto-recovery box are bound two ways. Every binding is made when
 * ViewModelBinding fires, not in the constructor. A binding on the parent server's IsFailoverNode
 * hides the server, auto-recovery and recovery-timeout rows for a failover node. An error manager
 * and a map of field captions let validation messages name the visible fields.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Server {
    /// <summary>
    /// The <see cref="FailoverView"/> class represents
    /// failover control for server devices.
    /// </summary>
    public partial class FailoverView : DetailView {
        // Constructors ////////////////////////////////////////////////////////////////////////

        #region public FailoverView()

        /// <summary>
        /// Initializes a new instance of the <see cref="FailoverView"/> class.
        /// </summary>
        public FailoverView() {
            InitializeComponent();

            // The designer already sets IsButtonVisible on the control itself. This also hides its
            // inner button after InitializeComponent has created it, since the server box gets no
            // command binding below.
            _failoverServer.CscIconTextEditButton.IsButtonVisible = false;

            ViewModelBinding += OnViewModelBinding;
        }

        #endregion

        // Methods /////////////////////////////////////////////////////////////////////////////

        #region private void OnViewModelBinding(object sender, EventArgs e)

        /// <summary>
        /// Called when the view model is being bound.
        /// </summary>
        /// <param name="sender">Control</param>
        /// <param name="e">Event arguments.</param>
        private void OnViewModelBinding(object sender, EventArgs e) {
            // This is a direct cast, so a view model of any other type throws InvalidCastException
            // here, before any binding is added.
            var vm = (FailoverViewModel)ViewModel;

            ControlBindings.AddOneWayBinding(_failoverCluster.CscIconTextEditButton.IconTextEdit,
                                             x => x.Text,
                                             vm,
                                             x => x.FailoverClusterTitle);
            ControlBindings.AddOneWayBinding(_failoverCluster.CscIconTextEditButton.IconTextEdit,
                                             x => x.Image,
                                             vm,
                                             x => x.FailoverClusterImage);
            // Only the cluster row gets a command; the failover server rows below are bound one
            // way and stay read only.
            ControlBindings.AddCommandBinding(_failoverCluster.CscIconTextEditButton.SimpleButton,
                                              vm.ChangeFailoverClusterCommand);

            ControlBindings.AddOneWayBinding(_failoverServer.CscIconTextEditButton.IconTextEdit,
                                             x => x.Text,
                                             vm,
                                             x => x.FailoverServerTitle);
            ControlBindings.AddOneWayBinding(_failoverServer.CscIconTextEditButton.IconTextEdit,
                                             x => x.Image,
                                             vm,
                                             x => x.FailoverServerImage);

            // These two-way bindings on EditValue carry the view model's scaled integers, which
            // Load divides by 1000, not the raw values held on the server object.
            ControlBindings.AddBinding(_failoverTimeout.TextEdit,
                                       x => x.EditValue,
                                       vm,
                                       x => x.FailoverTimeout);


            ControlBindings.AddBinding(_failoverSafeLoadTimeout.TextEdit,
                                       x => x.EditValue,
                                       vm,
                                       x => x.FailoverSafeLoadTimeout);

            ControlBindings.AddBinding(_autoRecovery.CheckEdit,
                                       x => x.EditValue,
                                       vm,
                                       x => x.FailoverAutoRecovery);

            ControlBindings.AddBinding(_failoverRecoveryTimeout.TextEdit,
                                       x => x.EditValue,
                                       vm,
                                       x => x.FailoverRecoveryTimeout);

            // The action receives the parent's IsFailoverNode. When it is true, it hides the two
            // rows that Save overrides for a failover node (recovery timeout and auto recovery),
            // along with the failover server. Both casts throw if the parent is not a
            // ServerViewModel.
            ControlBindings.AddActionPropertyBinding(this,
                                                     ((ServerViewModel)vm.ParentViewModel).ServerDetailViewModel,
                                                     x => x.IsFailoverNode,
                                                     (view, b) => {
                                                         // All three Visible changes sit inside one NoLayout
                                                         // scope on the table, which is disposed only after
                                                         // the last change.
                                                         using(_table.NoLayout(true)) {
                                                             _failoverServer.Visible = !b;

                                                             _autoRecovery.Visible = !b;
                                                             _failoverRecoveryTimeout.Visible = !b;
                                                         }
                                                     });

            // The error manager's data source is the same view model whose constructor adds the
            // range rules.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // ... field names ...
            vm.FieldNames[ "FailoverTimeout" ]         = _failoverTimeout.Caption;
            // These keys must spell the view model's property names exactly. The three timeouts
            // are the fields that carry validation rules.
            vm.FieldNames[ "FailoverSafeLoadTimeout" ] = _failoverSafeLoadTimeout.Caption;
            vm.FieldNames[ "FailoverRecoveryTimeout" ] = _failoverRecoveryTimeout.Caption;
        }
        #endregion
    }
}
