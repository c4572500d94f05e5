// Stand-in for the face recognition report contract: the criterion names a report can filter and group by, and the
// values the known criteria take.
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices.FaceRecognition
{
    public static class CustomRequestData
    {
        public const string TagName = "Tag";
        public const string GenderName = "Gender";
        public const string SentimentName = "Sentiment";
        public const string TemperatureName = "Temperature";
        public const string AgeName = "Age";
        public const string KnownTagIdentifier = "Known";
        public const string UnknownTagIdentifier = "Unknown";

        public static IReadOnlyDictionary<string, IReadOnlyList<KnownValue>> KnownValues { get; } =
            new Dictionary<string, IReadOnlyList<KnownValue>>
            {
                [GenderName] = new[] { new KnownValue("male", "Male"), new KnownValue("female", "Female") },
                [SentimentName] = new[]
                {
                    new KnownValue("happy", "Happy"), new KnownValue("neutral", "Neutral"), new KnownValue("sad", "Sad"),
                    new KnownValue("angry", "Angry"), new KnownValue("surprised", "Surprised")
                },
            };

        public class KnownValue
        {
            public KnownValue(string id, string text)
            {
                Id = id;
                Text = text;
            }

            public string Id { get; }

            public string Text { get; }
        }
    }
}
