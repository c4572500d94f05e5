using System.Linq;
using System.Windows.Forms;

using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    /// <summary>
    /// Events Action Rules Configurator view.
    /// This view is in charge of the following:
    /// - Event definitions for the selected camera and installed devices
    /// - Action definitions
    /// - Event Action rule definitions
    /// </summary>
    public partial class EventsActionRulesConfiguratorView : Garvanex.Shell.Views.DialogControlBase, IDialogView
    {
        /// <summary>
        /// Constructor for EventsActionRulesConfiguratorView.
        /// </summary>
        public EventsActionRulesConfiguratorView()
        {
            InitializeComponent();

            _rulesView.RuleGridItemDoubleClicked += _rulesView_RuleGridItemDoubleClicked;

            this.ViewModel = new EventsActionRulesConfiguratorViewModel();
            // ViewModel must be assigned first, because the child views take its sub view models.
            // The double-click handler searches those same Items lists.
            _actionsView.ViewModel = this.ViewModel.ActionsViewModel;
            _eventsView.ViewModel = this.ViewModel.EventsViewModel;
            _rulesView.ViewModel = this.ViewModel.RulesViewModel;
        }

        /// <summary>
        /// Gets the instance of EventsActionRulesConfiguratorViewModel bound to this view.
        /// </summary>
        public EventsActionRulesConfiguratorViewModel ViewModel { get; private set; }

        object IView.ViewModel
        {
            get { return this.ViewModel; }
            // Assignments are ignored; the view model is created once in the constructor and never
            // replaced.
            set { }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return this.ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get
            {
                // No accept button is exposed; _okButton runs OkCommand through the binding made
                // in BindViewModel.
                return null;
            }
        }

        IButtonControl IDialogView.CancelButton
        {
            get
            {
                // Likewise, _cancelButton is bound to CancelCommand instead.
                return null;
            }
        }

        /// <summary>
        /// Event handler for a double-click on a rule primary text item in the _rulesView (RulesView) gridcontrol.
        /// This method selects (and scrolls to) a particular event definition in the _eventsView(EventsView) 
        /// gridcontrol and a particular action definition in the _actionsView gridcontrol that make
        /// up the rule from the primary text item which was double-clicked.
        /// </summary>
        /// <param name="sender">The sender is a RuleGridItem</param>
        /// <param name="e">Event args for the double click.</param>
        private void _rulesView_RuleGridItemDoubleClicked(object sender, RuleGridItemDoubleClickedEventArgs e)
        {
            // An event item matches only when both its resource and its event id equal the rule's
            // source and event. If none matches, the events list is left as it was and the action
            // lookup still runs.
            var eventItem = ViewModel.EventsViewModel.Items.FirstOrDefault(x => x.ResourceId == e.Item.Rule.SourceId && x.Item.Id == e.Item.Rule.EventId);
            if (eventItem != null)
            {
                _eventsView.FocusItem(eventItem);
            }

            // The action parameter is part of the match, so the same action on the same target
            // with a different parameter counts as a different item.
            var actionItem = ViewModel.ActionsViewModel.Items.FirstOrDefault(x => x.ResourceId == e.Item.Rule.TargetId && x.Item.Id == e.Item.Rule.ActionId && x.ActionParameter == e.Item.Rule.ActionParameter);
            if (actionItem != null)
            {
                _actionsView.FocusItem(actionItem);
            }
        }

        /// <summary>
        /// Binds the view model to the view.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are added after base.OnLoad, so Load event handlers run before the buttons
            // are wired to commands.
            BindViewModel();
        }
        
        /// <summary>
        /// Binds the view model to the view.
        /// </summary>
        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
            ControlBindings.BindResourceId(_server, ViewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_addEvent, ViewModel.AddEventCommand);
            ControlBindings.AddCommandBinding(_removeEvent, ViewModel.RemoveEventCommand);
            ControlBindings.AddCommandBinding(_addAction, ViewModel.AddActionCommand);
            ControlBindings.AddCommandBinding(_replaceAction, ViewModel.ReplaceActionCommand);
            ControlBindings.AddCommandBinding(_removeAction, ViewModel.RemoveActionCommand);
        }
    }
}
