using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// The "None" choice among external databases (id 0).
    /// </summary>
    public class DefaultExternalDatabase : ExternalDatabase, ICsObjectSurrogate
    {
        public DefaultExternalDatabase()
        {
            Title = Garvanex.Shell.Properties.Resources.None;
        }

        public bool IsDefault => true;

        public bool ShowIcon => false;
    }
}
