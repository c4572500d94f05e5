/*
 * Grid row for an event under a resource. It adds the event's HTML display text and value equality
 * over the resource id plus the same event instance. Its static comparers rank rows by the lookup
 * data's default resource sort order.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public sealed class EventGridItem : EventActionGridItem<Event>
    {
        public EventGridItem(Event @event, int resourceId) : base(@event, resourceId)
        {
        }

        public string EventHtml { get; private set; }

        public override void Calculate()
        {
            base.Calculate();
            // The event's own id is formatted with the same resource display formatter as the
            // resource id.
            EventHtml = Item.Id.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter);
        }

        public override bool Equals(object obj)
        {
            var eventRuleItem = obj as EventGridItem;
            if (eventRuleItem == null)
            {
                return false;
            }

            // Item is compared by reference, so two rows holding distinct but equal event objects
            // are unequal. The hash-set diff in ItemSourceViewModel.SetItems depends on this.
            return ResourceId  == eventRuleItem.ResourceId && ReferenceEquals(Item, eventRuleItem.Item);
        }

        public override int GetHashCode()
        {
            return HashHelper.GetHashCode(ResourceId, Item);
        }

        public static int CompareResource(EventGridItem item1, EventGridItem item2, LookupData lookupData)
        {
            return CsObjectHelpers.CompareByDictionary(item1.ResourceId, item2.ResourceId, lookupData.GetDefaultResourceSortOrder());
        }

        public static int CompareEvent(EventGridItem item1, EventGridItem item2, LookupData lookupData)
        {
            // Event ids are ranked through the same resource sort-order dictionary that
            // CompareResource uses.
            return CsObjectHelpers.CompareByDictionary(item1.Item.Id, item2.Item.Id, lookupData.GetDefaultResourceSortOrder());
        }
    }
}
