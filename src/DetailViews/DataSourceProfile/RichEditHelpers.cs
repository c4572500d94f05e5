/*
 * Adds an overlap test for rich edit document ranges: two ranges intersect when either one
 * contains the start or end of the other, which also covers one range lying wholly inside the
 * other.
 */
using System;
using DevExpress.XtraRichEdit.API.Native;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public static class RichEditHelpers
    {
        public static bool Intersects(this DocumentRange range, DocumentRange other)
        {
            if (range.Contains(other.Start))
                return true;
            if (range.Contains(other.End))
                return true;
            if (other.Contains(range.Start))
                return true;
            if (other.Contains(range.End))
                return true;
            return false;
        }
    }
}
