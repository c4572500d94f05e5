// Stand-in for DevExpress Skins SkinManager: keeps the names of registered skins; settings only.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        private readonly List<string> _skins = new List<string>();

        public static SkinManager Default { get; } = new SkinManager();

        public IList<string> Skins => _skins;

        public static void EnableFormSkins()
        {
        }

        public void RegisterSkin(string name)
        {
            if (!_skins.Contains(name))
            {
                _skins.Add(name);
            }
        }
    }
}
