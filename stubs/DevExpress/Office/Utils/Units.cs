// Stand-in for DevExpress Office.Utils Units: converts document units (1/300 inch) to pixels.
using System;

namespace DevExpress.Office.Utils
{
    public static class Units
    {
        public static int DocumentsToPixels(int value, float dpi) => (int)Math.Round(value * dpi / 300f);

        public static int PixelsToDocuments(int value, float dpi) => (int)Math.Round(value * 300f / dpi);
    }
}
