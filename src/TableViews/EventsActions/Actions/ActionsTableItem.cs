/*
 * Wraps a server Action as a grid row. It copies the action type and turns a zero target id or
 * resource parameter id into null, so the view's id columns receive no value for them instead of
 * an id of 0.
 */
using CentralServer;
using System;
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    public class ActionsTableItem : ResourceTableItem
    {
        public ActionsTableItem(CentralServer.Action action) : base(action)
        {
            ActionType = action.ActionType;
            if (action.TargetId != 0)
            {
                TargetId = action.TargetId;
            }
            if (action.ResourceParameterId != 0)
            {
                ResourceParameterId = action.ResourceParameterId;
            }
        }

        public ActionTypes ActionType { get; private set; }

        public int? ResourceParameterId { get; private set; }
        public int? TargetId { get; private set; }
    }
}
