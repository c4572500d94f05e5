/*
 * A value key for a token made of a title and a color, compared field by field with null-tolerant
 * object.Equals, so equal pairs from different services land on one dictionary entry.
 */
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public class TokenSource
    {
        public TokenSource(string title, string color)
        {
            Title = title;
            Color = color;
        }

        public string Title { get; private set; }

        public string Color { get; private set; }

        public override bool Equals(object other)
        {
            var otherTokenSource = other as TokenSource;
            if (otherTokenSource == null)
                return false;

            return
                object.Equals(Title, otherTokenSource.Title) &&
                object.Equals(Color, otherTokenSource.Color);
        }

        /// <summary>
        /// Builds the hash from the same two fields that Equals compares, as dictionary keys
        /// require.
        /// </summary>
        public override int GetHashCode()
        {
            return HashHelper.GetHashCode(Title, Color);
        }
    }
}
