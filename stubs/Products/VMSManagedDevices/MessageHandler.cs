// Stand-in for the device library's ONVIF event handler: which messages it matches and what it reads from them.
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class MessageHandler
    {
        public string Uid { get; set; }
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
        public MessageHandlerType Type { get; set; }
        public MessageSource MessageSource { get; set; }
        public Message Message { get; set; }
        public ConcurrentDictionary<string, string> Namespaces { get; set; } = new ConcurrentDictionary<string, string>();
        public List<Condition> Conditions { get; set; } = new List<Condition>();
        public List<Attribute> Attributes { get; set; } = new List<Attribute>();
        public List<Value> Values { get; set; } = new List<Value>();
    }
}
