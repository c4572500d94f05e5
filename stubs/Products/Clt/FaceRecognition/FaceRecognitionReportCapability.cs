// Stand-in for the face recognition report contract's capability check: whether an external service offers face
// recognition reports, read from the service's configuration (JSON) — its "Capabilities" list names
// "FaceRecognitionReport". An empty configuration offers none; a configuration that is no JSON object throws.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Clt.Serialization.ExternalServices.FaceRecognition
{
    public static class FaceRecognitionReportCapability
    {
        private const string CapabilitiesKey = "Capabilities";
        private const string CapabilityName = "FaceRecognitionReport";

        public static bool IsAvailable(string configuration)
        {
            if (string.IsNullOrWhiteSpace(configuration))
            {
                return false;
            }

            var root = JObject.Parse(configuration);
            var capabilities = root.Properties().FirstOrDefault(x => string.Equals(x.Name, CapabilitiesKey, StringComparison.OrdinalIgnoreCase))?.Value as JArray;
            return capabilities != null && capabilities.Any(x => x.Type == JTokenType.String && string.Equals((string)x, CapabilityName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
