/*
 * Holds one grid row that pairs an action with a resource id and an action parameter. Calculate
 * first runs the base calculation and then renders the action as an HTML display string from the
 * session's data cache. Equality and hashing use the same three values. The two static comparers
 * sort rows by resource, or by action and then by the rendered text.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public sealed class ActionGridItem : EventActionGridItem<CentralServer.Action>
    {
        #region Constructor

        public ActionGridItem(CentralServer.Action action, int resourceId, int actionParameter)
            : base(action, resourceId)
        {
            ActionParameter = actionParameter;
        }

        #endregion

        #region Public members

        public int ActionParameter { get; }

        public string ActionHtml { get; private set; }

        #endregion

        #region Methods

        public override void Calculate()
        {
            base.Calculate();
            // ActionHtml is set only here, so it stays null until Calculate has run at least once.
            ActionHtml = Item.Id.GetActionHtmlDisplayString(
                ResourceId,
                ActionParameter,
                Globals.CurrentSession.DataReader.Cache);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ActionGridItem;
            if (other == null)
            {
                return false;
            }
            // Two rows are equal only when all three values match, so the same action on the same
            // resource with a different parameter is a separate row.
            return ResourceId == other.ResourceId && Item == other.Item && ActionParameter == other.ActionParameter;
        }

        public override int GetHashCode()
        {
            // The hash uses exactly the values Equals compares, so equal rows always hash alike.
            return HashHelper.GetHashCode(ResourceId, Item, ActionParameter);
        }

        public static int CompareResource(ActionGridItem item1, ActionGridItem item2, LookupData lookupData)
        {
            return item1.ResourceId.CompareByDictionary(item2.ResourceId, lookupData.GetDefaultResourceSortOrder());
        }

        public static int CompareAction(ActionGridItem item1, ActionGridItem item2, LookupData lookupData)
        {
            // When the action ids tie, the rendered HTML decides the order, compared
            // case-insensitively and ordinally, so rows with the same action sort by their
            // displayed text.
            var comparisonResult = item1.Item.Id.CompareByDictionary(item2.Item.Id, lookupData.GetDefaultResourceSortOrder());
            if (comparisonResult == 0)
            {
                comparisonResult = string.Compare(item1.ActionHtml, item2.ActionHtml, StringComparison.OrdinalIgnoreCase);
            }
            return comparisonResult;
        }

        #endregion
    }
}
