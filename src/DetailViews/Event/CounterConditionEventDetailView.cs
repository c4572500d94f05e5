/*
 * Shows and edits one counter condition event through a CounterConditionEventDetailViewModel. The
 * constructor builds the layout, sets up the operator and value type lookups, and subscribes the
 * two handlers below. When a view model is attached, the binding handler ties the event type field
 * and its button to the parent EventViewModel. It ties title, source, variable, operator, value
 * type and value to the condition view model, fills the lookup lists and copies label texts into
 * the view model's FieldNames. When the view model is detached, the unbinding handler removes
 * every binding at once.
 */
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using System;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class CounterConditionEventDetailView : Controls.Controls.CscXtraView
    {
        
        #region Constructors

        public CounterConditionEventDetailView()
        {
            InitializeComponent();
            // Sets the placeholder text that the event type editor shows while it holds no value.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            
            // Both lookups get the same default look and lookup-entry formatting, so their data
            // sources must be lists of lookup entries like the ones built in the binding handler.
            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(_operator.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_operator.Properties);
            _operator.HandleEmptyText = true;
            _operator.HandleNotInList = true;
            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(_valueType.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_valueType.Properties);
            _valueType.HandleEmptyText = true;
            _valueType.HandleNotInList = true;


            // These handlers are attached only here, so every later bind and unbind of a view
            // model goes through them.
            this.ViewModelBinding += this.ConditionEventDetailView_ViewModelBinding;
            this.ViewModelUnbinding += this.ConditionEventDetailView_ViewModelUnbinding;

        }

        #endregion Constructors

        #region Methods

        private void ConditionEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws an InvalidCastException if any other view model type is attached.
            var viewModel = (CounterConditionEventDetailViewModel)ViewModel;

            // The event type belongs to the parent view model, which must be an EventViewModel.
            // The enum value is shown through its display name formatter.
            this.ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit,
                                   x => x.EditValue,
                                   (EventViewModel)viewModel.ParentViewModel,
                                   x => x.EventType,
                                   x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            this.ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            this.ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            // One-way only: a SourceId of 0 shows the None resource text, and any other id shows
            // the resource's display name.
            this.ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit,
                                   x => x.EditValue,
                                   viewModel,
                                   x => x.SourceId,
                                   x => x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // For SourceId 0 the image is null; otherwise a 16-pixel image is looked up from the
            // resource type in the session cache.
            this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit,
                                                                 x => x.Image,
                                                                 viewModel,
                                                                 x => x.SourceId,
                                                                 x => x != 0 ? x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache).GetImage16() : null);

            this.ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // The lookup lists are filled before the EditValue bindings below, so each bound value
            // can be matched to an entry when it arrives.
            _operator.Properties.DataSource = viewModel.Operators.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);


            _valueType.Properties.DataSource = viewModel.ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);


            this.ControlBindings.AddBinding(_variable, x => x.EditValue, viewModel, x => x.Variable);
            this.ControlBindings.AddBinding(_operator, x => x.EditValue, viewModel, x => x.Operator);
            this.ControlBindings.AddBinding(_valueType, x => x.EditValue, viewModel, x => x.ValueType);
            this.ControlBindings.AddBinding(_value, x => x.EditValue, viewModel, x => x.Value);

            // Each key is the name of a bound property, and its value is the current text of the
            // matching on-screen label.
            viewModel.FieldNames["Variable"] = _variableLabel.Text;
            viewModel.FieldNames["Operator"] = _operatorLabel.Text;
            viewModel.FieldNames["Value"] = _valueLabel.Text;
            viewModel.FieldNames["ValueType"] = _valueTypeLabel.Text;

            // Register property-to-validation control bindings not covered by the ControlBindings.AddBinding method call above
            this.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this){DataSource = ViewModel});
        }

        private void ConditionEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clear all control-to-ViewModel bindings.  This avoids Memory Leaks where bindings otherwise hold live references so
            // Garbage Collection is never invoked on associated objects
            this.ControlBindings.Clear();
        }

        #endregion Methods
    }
}
