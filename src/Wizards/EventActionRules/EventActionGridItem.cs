/*
 * Base grid row pairing an event or action item with a resource id. Calculate fills in the
 * resource's HTML display text, and rows sort by resource id.
 */
using System;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventActionGridItem<T> : TableItem, ICalculatable, IComparable where T : IResource
    {
        protected EventActionGridItem(T item, int resourceId)
        {
            Item = item;
            ResourceId = resourceId;
        }

        public bool IsEditable => !Item.IsSystemObject;

        public T Item { get; }
        public string ResourceHtml { get; private set; }
        public int ResourceId { get; }

        public virtual void Calculate()
        {
            // ResourceHtml stays null until Calculate runs. ItemSourceViewModel.SetItems calls it
            // on each row before resetting the list.
            ResourceHtml = ResourceId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter);
        }

        public int CompareTo(object obj)
        {
            // Anything that is not this row type makes CompareTo return -1. Between rows, resource
            // ids 3 and 7 give a negative result.
            var eventGridItem = obj as EventActionGridItem<T>;
            if (eventGridItem == null)
                return -1;
            return ResourceId.CompareTo(eventGridItem.ResourceId);
        }
    }
}
