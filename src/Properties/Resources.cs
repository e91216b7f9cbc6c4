/*
 * Each glyph is a blank 16 by 16 bitmap, made on first use and reused after that.
 */
using System.Drawing;

namespace WELROFEN.PdfViewerNet.Properties
{
    // Blank 16 x 16 placeholders for the ribbon glyphs.
    internal class Resources
    {
        private static Image search216np, link16np;

        internal static Image Search216np { get { return search216np ?? (search216np = new Bitmap(16, 16)); } }

        internal static Image Link16np { get { return link16np ?? (link16np = new Bitmap(16, 16)); } }
    }
}
