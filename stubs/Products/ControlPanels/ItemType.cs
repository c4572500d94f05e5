// Stand-in for the control panel library's kinds of control panel item.
namespace ControlPanels.Managed
{
    public enum ItemType
    {
        Unknown,
        Button,
        Switch,
        Indicator,
        Label
    }
}
