using Csc.Infrastructure.Annotations;
using System;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    [UsedImplicitly]
    internal class Options : ICloneable
    {
        public string Name { get; set; }

        public string Title { get; set; }

        public Property[] Items { get; set; }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Shallow copy: the clone shares the Items array with the original.
        /// </summary>
        public Options Clone()
        {
            return (Options)MemberwiseClone();
        }
    }
}
