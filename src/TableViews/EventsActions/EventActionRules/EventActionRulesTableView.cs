/*
 * Sets up the grid of event action rules. The constructor registers fourteen columns bound to
 * EventActionRuleTableItem properties, assigns a factory for the banner, and subscribes to the
 * event raised when a control is needed for a user action. That handler replaces the default
 * control only for the ChangeServer action. In its place it puts a labelled icon-text button:
 * clicking the button runs the action's command, the button text follows the action text, and the
 * edit part is bound to the view model's ServerId.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using CentralServer;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows.Forms;
using Resources = Garvanex.Shell.Properties.Resources;
using Environment = System.Environment;
using Schedule = CentralServer.Schedule;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    public class EventActionRulesTableView : TableView<EventActionRuleTableItem, EventActionRulesTableViewModel>
    {
        public EventActionRulesTableView()
        {
            // Id columns render the id as a resource through FormatAsHtmlResource. The first eight
            // columns, source through action type, have AllowMove turned off, so users cannot
            // reorder them.
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int?>(Resources.EventActionRulesTableView_ColumnCaption_Source, 200, x => x.SourceId)
                    .FormatAsHtmlResource()
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            // Type columns show the enum's display name and compare with the shared string
            // comparer instead of the default comparison.
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, ResourceType?>(Resources.EventActionRulesTableView_ColumnCaption_Source_type, 150, x => x.SourceType)
                .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int?>(Resources.EventActionRulesTableView_ColumnCaption_Event, 150, x => x.EventId)
                    .FormatAsHtmlResource()
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, EventTypes?>(Resources.EventActionRulesTableView_ColumnCaption_Event_type, 150, x => x.EventType)
                .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int?>(Resources.EventActionRulesTableView_ColumnCaption_Target, 200, x => x.TargetId)
                .FormatAsHtmlResource()
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, ResourceType?>(Resources.EventActionRulesTableView_ColumnCaption_Target_type, 150, x => x.TargetType)
                .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int?>(Resources.EventActionRulesTableView_ColumnCaption_Action, 150, x => x.ActionId)
                .FormatAsHtmlResource()
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, ActionTypes?>(Resources.EventActionRulesTableView_ColumnCaption_Action_type, 150, x => x.ActionType)
                .FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));
            // This cell holds HTML, so AllowHtmlDraw renders the markup. SearchWith uses the
            // HTML-to-plain-text formatter so that a search matches the visible text, not the
            // tags.
            GridViewBinder.AddColumn(c => c.NewColumn<EventActionRuleTableItem, string>(GridColumnType.Text, Resources.EventActionRulesTableView_ColumnCaption_Action_parameter, 150, x => x.HtmlActionParameter)
                .AllowHtmlDraw()
                .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter));
            // Condition and schedule columns can be moved. Their cells are empty when the rule's
            // id was zero, because the item leaves the value null.
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int?>(Resources.EventActionRulesTableView_ColumnCaption_Condition, 150, x => x.ConditionId)
                .FormatAsHtmlResource());
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int?>(Resources.EventActionRulesTableView_ColumnCaption_Schedule, 150, x => x.ScheduleId)
                .FormatAsHtmlResource());
            // TimerHtml contains an image tag, so the column draws HTML. The value is null for
            // rules without a timer.
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, string>(Resources.EventActionRulesTableView_ColumnCaption_Timer, 150, x => x.TimerHtml)
                .AllowHtmlDraw()
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer));
            // ServerId is a non-nullable int, so every row shows a server resource.
            GridViewBinder.AddColumn(c => c.NewTextColumn<EventActionRuleTableItem, int>(Resources.TableColumn_Server, 200, x => x.ServerId)
                .FormatAsHtmlResource());
            // The Id column is only allowed when the ShowIds setting is on.
            GridViewBinder.AddColumn(c => c.NewColumn<EventActionRuleTableItem, int>(Resources.EventActionRulesTableView_ColumnCaption_Id, 75, x => x.Id)
                .FormatWith(Globals.Formatters.IdFormatter)
                .SetAllowed(Garvanex.Shell.Properties.Settings.Default.ShowIds));

            // Each call builds a fresh banner. Its information and limitation parts are both
            // titled with the display name of the EventActionRules view type.
            BannerDelegate = () =>
            {
                return new TableViewBannerView()
                {
                    ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(((ViewType)ViewType.EventActionRules).GetEnumDisplayName(), Resources.EventActionRulesTableView_TableViewBanner.ToUi()),
                        new LimitiationViewModel(((ViewType)ViewType.EventActionRules).GetEnumDisplayName(), Resources.LimitiationViewModel_ContentText.ToUi()))
                };
            };

            ControlForUserActionCreating += EventActionRulesTableView_ControlForUserActionCreating;
        }

        /// <summary>
        /// Only actions whose Tag is an EventActionRuleViewActionType get a custom control. For any
        /// other action, e.Handled stays false and e.Control is left untouched.
        /// </summary>
        private void EventActionRulesTableView_ControlForUserActionCreating(object sender, UserActionControlEventArgs e)
        {
            if (e.UserAction.Tag is EventActionRulesTableViewModel.EventActionRuleViewActionType viewActionType)
            {
                switch (viewActionType)
                {
                    case EventActionRulesTableViewModel.EventActionRuleViewActionType.ChangeServer:
                        UserAction userAction = e.UserAction;
                        var selectServerButton = new CscLabelledIconTextEditButton()
                        {
                            Caption = Resources.EventActionRulesTableView_CreateControlForAction_Caption,
                            Width = 400,
                            CscControlProperties =
                            {
                                ControlStyle = ControlStyleKind.ImageAndText,
                            },
                        };

                        Ui.ApplyControlStyle(selectServerButton);

                        // The command binding uses the action's own BindingOption, so clicking the
                        // inner button runs the action's command.
                        ControlBindings.AddCommandBinding(selectServerButton.CscIconTextEditButton.SimpleButton, userAction, userAction.BindingOption);
                        // One-way binding that copies the action's Text onto the button.
                        ControlBindings.AddOneWayBinding<Garvanex.Controls.Controls.CscSimpleButton, string, UserAction, string>(selectServerButton.CscIconTextEditButton.SimpleButton, x => x.Text, userAction, x => x.Text);

                        // Ties the icon-text edit to the view model's ServerId, so the edit shows
                        // the currently selected server resource.
                        ControlBindings.BindResourceId(selectServerButton.CscIconTextEditButton.IconTextEdit, EventActionRulesTableViewModel, x => x.ServerId);

                        // Setting Handled tells the raiser that the control has been supplied.
                        e.Control = selectServerButton;
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Casts the base ViewModel. The cast throws InvalidCastException if a view model of
        /// another type is assigned.
        /// </summary>
        protected EventActionRulesTableViewModel EventActionRulesTableViewModel
        {
            get { return (EventActionRulesTableViewModel)ViewModel; }
        }
    }
}
