namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
    /// <summary>
    /// Represents type of time series database item class.
    /// <para>Corresponds to CentralServer.TimeSeriesDb.ItemKind.</para>
    /// </summary>
    public enum ItemType
    {
        /// <summary>Table item type.</summary>
        Table = 1,

        /// <summary>Field item type.</summary>
        Field = 2,
    }
}
