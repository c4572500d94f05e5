// Stand-in for the device library's contract of an editor that writes its feature sections into a configuration map.
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    public interface IConfigurationMapUpdater
    {
        void Update(IDictionary<string, object> configuration);
    }
}
