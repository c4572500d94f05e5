/*
 * Wraps a GSM modem resource as a grid row, exposing its server id and enabled flag by casting the
 * base Resource back to GsmModem on each read.
 */
using Garvanex.Controls.Grids;
using Garvanex.Shell.Views.TableViews;
using CentralServer;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
    public class GsmModemsTableItem : ResourceTableItem
    {
        #region Constructors

        public GsmModemsTableItem(GsmModem gsmModem) : base(gsmModem)
        {
        }

        #endregion
        #region Properties

        public int ServerId => ((GsmModem)Resource).ServerId;

        public bool IsEnabled => ((GsmModem)Resource).IsEnabled;
        #endregion
    }
}
