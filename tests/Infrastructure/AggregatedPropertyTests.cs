/*
 * Reads one property across several objects and writes an edited common value back to each of
 * them. IsValue is true only when every object holds the same value: the hosts differ, so Value is
 * null, while the ports agree. Setting Value marks the property changed. Save writes it to one
 * object at a time, and BeforeSave can adjust the value for each object.
 */
using System.Collections.Generic;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Xunit;

namespace Garvanex.Shell.Tests.Infrastructure
{
    public class AggregatedPropertyTests
    {
        private sealed class Device
        {
            public string Host { get; set; }

            public int Port { get; set; }
        }

        [Fact]
        public void CommonValueIsReadEditedAndSavedToEachObject()
        {
            var devices = new List<Device> { new Device { Host = "a", Port = 80 }, new Device { Host = "b", Port = 80 } };
            var host = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((Device x) => x.Host));
            // Value is set as text ("8080"), and this converter parses it back to the int that
            // Port needs.
            var port = new ConvertedAggregatedProperty(PropertyWrapperFactory.CreatePropertyWrapper((Device x) => x.Port), x => int.Parse(x.ToString()));

            host.Read(devices);
            port.Read(devices);
            Assert.False(host.IsValue);
            Assert.Null(host.Value);
            Assert.True(port.IsValue);
            Assert.False(port.IsChanged);

            port.Value = "8080";
            // The handler appends the object's index in the list, so device 1 receives "cam-1".
            host.BeforeSave += (s, e) => e.Value = e.Value + "-" + devices.IndexOf((Device)e.Object);
            host.Value = "cam";
            Assert.True(port.IsChanged);
            foreach (var device in devices)
            {
                port.Save(device);
                host.Save(device);
            }

            Assert.Equal(8080, devices[1].Port);
            Assert.Equal("cam-1", devices[1].Host);
        }
    }
}
