/*
 * Indicator row that adds a server id to the resource row; a ServerId of 0 is left as null rather
 * than stored.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Indicators
{
   public class IndicatorsTableItem : ResourceTableItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
      public IndicatorsTableItem(Indicator indicator) 
         : base(indicator)
      {
          if (indicator.ServerId != 0)
          {
              this.ServerId = indicator.ServerId;
          }
        }

      public int? ServerId { get; private set; }
    }
}
