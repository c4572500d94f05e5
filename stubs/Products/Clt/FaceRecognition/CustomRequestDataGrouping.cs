// Stand-in for the face recognition report contract's groupings: for each criterion a report can group by, the
// criteria of its groups (age bands, temperature bands, one group per known value).
using System.Collections.Generic;
using System.Linq;

namespace Clt.Serialization.ExternalServices.FaceRecognition
{
    public static class CustomRequestDataGrouping
    {
        public static Dictionary<string, List<ReportRequestCriterion>> Groups { get; } =
            new Dictionary<string, List<ReportRequestCriterion>>
            {
                [CustomRequestData.AgeName] = Bands(CustomRequestData.AgeName, 0, 18, 30, 45, 60),
                [CustomRequestData.TemperatureName] = Bands(CustomRequestData.TemperatureName, 35, 37, 38),
                [CustomRequestData.GenderName] = ByValue(CustomRequestData.GenderName),
                [CustomRequestData.SentimentName] = ByValue(CustomRequestData.SentimentName),
                [CustomRequestData.TagName] = new List<ReportRequestCriterion>(),
            };

        private static List<ReportRequestCriterion> Bands(string name, params int[] bounds)
        {
            var result = new List<ReportRequestCriterion>();
            for (var i = 0; i < bounds.Length; i++)
            {
                result.Add(new ReportRequestCriterion
                {
                    Name = name,
                    From = bounds[i].ToString(),
                    To = i + 1 < bounds.Length ? bounds[i + 1].ToString() : null
                });
            }
            return result;
        }

        private static List<ReportRequestCriterion> ByValue(string name)
        {
            return CustomRequestData.KnownValues[name]
                .Select(x => new ReportRequestCriterion { Name = name, Values = new List<object> { x.Id } })
                .ToList();
        }
    }
}
