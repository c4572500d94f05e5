/*
 * Binds a variable-condition event view model to the view's editors whenever the ViewModelBinding
 * event is raised, and clears every binding on ViewModelUnbinding. The constructor prepares the
 * operator and value-type lookups and subscribes both handlers. The binding handler connects the
 * event type and its selection command through the parent EventViewModel, then the title, the
 * source's text, icon and change command, and the operator, value type and value. It then fills
 * the lookup data sources, passes the visible field labels to the view model and registers an
 * error manager on it. Because unbinding clears ControlBindings, each later bind starts from an
 * empty set.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
    using CentralServer;
    using static CentralServer.ConditionData;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Csc.Infrastructure.Extensions;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;

    using DevExpress.XtraEditors.Repository;

    using System;
    using System.Windows.Forms;

    // ReSharper disable once ClassWithVirtualMembersNeverInherited.Global
    /// <summary>
    /// Detail view of an event raised by a variable condition.
    /// </summary>
    public partial class VariableConditionEventDetailView : CscXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableConditionEventDetailView"/> class.
        /// </summary>
        public VariableConditionEventDetailView()
        {
            // Must run first, because it creates every control that the lines below configure.
            this.InitializeComponent();

            this._eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // The operator and value-type lookups get identical setup here, but their data sources
            // are filled only later, in the binding handler, from the view model.
            LookupHelpers.DefaultUi(this._operator.Properties);
            LookupHelpers.FormatForLookupEntry(this._operator.Properties);
            this._operator.HandleEmptyText = true;
            this._operator.HandleNotInList = true;

            LookupHelpers.DefaultUi(this._valueType.Properties);
            LookupHelpers.FormatForLookupEntry(this._valueType.Properties);
            this._valueType.HandleEmptyText = true;
            this._valueType.HandleNotInList = true;

            // Bindings are built per attached view model in these handlers rather than once here,
            // so a view model can be swapped in without rebuilding the view.
            this.ViewModelBinding += this.ConditionEventDetailView_ViewModelBinding;
            this.ViewModelUnbinding += this.ConditionEventDetailView_ViewModelUnbinding;
        }

        /// <summary>
        /// Condition event detail view model binding.
        /// </summary>
        /// <param name="sender"> The sender object.</param>
        /// <param name="e"> Event arguments object.</param>
        private void ConditionEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The explicit cast throws InvalidCastException if a view model of any other type is
            // attached.
            var viewModel = (VariableConditionEventDetailViewModel)this.ViewModel;

            // The event type lives on the parent view model, cast to EventViewModel, and is shown
            // through the enum display-name formatter.
            this.ControlBindings.AddBinding(
                this._eventType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (EventViewModel)viewModel.ParentViewModel,
                x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            this.ControlBindings.AddCommandBinding(this._eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            // Name
            this.ControlBindings.AddBinding(
                this._title.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Title);

            // One-way binding: a SourceId of 0 shows the None resource text, while any other id,
            // say 42, is shown as its formatted resource display name.
            this.ControlBindings.AddOneWayBinding(
                this._source.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                viewModel,
                x => x.SourceId,
                x => x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // The icon tracks SourceId changes; for 0 the image is null, so no icon appears next
            // to the None text.
            this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                this._source.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                viewModel,
                x => x.SourceId,
                x => x != 0 ? x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache).GetImage16() : null);

            this.ControlBindings.AddCommandBinding(this._source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // Lookup entries come from the view model's Operators and ValueTypes collections, with
            // captions from the enum display-name formatter.
            this._operator.Properties.DataSource = viewModel.Operators.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            this._valueType.Properties.DataSource = viewModel.ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            // Explicit type arguments bind the lookup's object EditValue to the enum-typed
            // Operator property.
            this.ControlBindings.AddBinding<CscLookupEdit, object, VariableConditionEventDetailViewModel, ConditionOperators>(
                this._operator,
                x => x.EditValue,
                viewModel,
                x => x.Operator);

            this.ControlBindings.AddBinding<CscLookupEdit, object, VariableConditionEventDetailViewModel, VariableValueTypes>(
                this._valueType,
                x => x.EditValue,
                viewModel,
                x => x.ValueType);

            this.ControlBindings.AddBinding(
                this._value,
                x => x.EditValue,
                viewModel,
                x => x.Value);

            // Label texts are keyed with nameof, so the keys follow the property names if those
            // properties are renamed.
            viewModel.FieldNames[nameof(viewModel.Operator)] = this._operatorLabel.Text;
            viewModel.FieldNames[nameof(viewModel.Value)] = this._valueLabel.Text;
            viewModel.FieldNames[nameof(viewModel.ValueType)] = this._valueTypeLabel.Text;

            // Registered after all the bindings, with the current view model as its data source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        /// <summary>
        /// Condition event detail view model unbinding.
        /// </summary>
        /// <param name="sender"> The sender object.</param>
        /// <param name="e"> Event arguments object.</param>
        private void ConditionEventDetailView_ViewModelUnbinding(object sender, EventArgs e) => this.ControlBindings.Clear();
    }
}
