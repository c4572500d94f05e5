// Stand-in for DevExpress Utils SerializableAppearanceObject: an appearance that designer code creates and hands to editor buttons.

namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
