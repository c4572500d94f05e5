/*
 * Detail view kinds with explicit values: None 0, Regular 1, Banner 2.
 */
namespace Garvanex.Shell.Views.DetailViews
{
    public enum ViewKind
    {
        None = 0,
        Regular = 1,
        Banner = 2
    }
    
}
