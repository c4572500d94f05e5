namespace Csc.Resources
{
    /// <summary>
    /// Images that HTML texts name (as image tags) besides the image types.
    /// </summary>
    public enum BmpResource
    {
        Blank,
        Shape_Rectangle,
        Shape_Polygon
    }
}
