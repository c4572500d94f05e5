namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// How a check box that cannot be ticked is drawn.
    /// </summary>
    public enum DisabledItemDrawMode
    {
        /// <summary>As the other check boxes.</summary>
        Default,

        /// <summary>Crossed out.</summary>
        Cross
    }
}
