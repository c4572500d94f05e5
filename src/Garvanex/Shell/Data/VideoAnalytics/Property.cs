using Csc.Infrastructure.Annotations;
using System;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    [UsedImplicitly]
    internal class Property : ICloneable
    {
        public string Name { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Min, Max, Default and Values are typed as object, so their actual types vary from one
        /// property to another.
        /// </summary>
        public object Min { get; set; }

        public object Max { get; set; }

        public object Default { get; set; }

        public object[] Values { get; set; }

        public string Description { get; set; }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Shallow copy: the clone shares the Values array and the boxed limit objects.
        /// </summary>
        public Property Clone()
        {
            return (Property)MemberwiseClone();
        }
    }
}
