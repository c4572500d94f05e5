namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// Holds the detector list returned with a numeric result and a message.
    /// </summary>
    internal class Response
    {
        public DetectorOptions[] DetectorOptions { get; set; }

        public int Result { get; set; }

        public string Message { get; set; }
    }
}
