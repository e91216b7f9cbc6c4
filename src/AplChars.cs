/*
 * Converts text between Unicode APL glyphs and the code page 1252 characters that carry them,
 * using one table of pairs read in either direction. Two dictionaries are built from it once,
 * glyph to carrier and carrier to glyph. Map replaces each character found in the chosen
 * dictionary and leaves all others unchanged. AV2ANSI converts only when its flag says the text
 * came from APL.
 */
using System.Collections.Generic;

namespace WELROFEN.PdfViewerNet
{
    // APL glyphs and the code page 1252 characters that carry them to APL+Win
    internal static class AplChars
    {
        /// <summary>
        /// Column 0 holds the glyph and column 1 its carrier; a character in neither column passes
        /// through unchanged.
        /// </summary>
        private static readonly char[,] Table =
        {
            { '\u237A', '\u00B8' }, { '\u235E', '\u008D' }, { '\u2395', '\u0152' }, { '\u2374', '\u00BD' },
            { '\u25CB', '\u00B1' }, { '\u2192', '\u2026' }, { '\u2296', '\u00B4' }, { '\u2265', '\u2030' },
            { '\u2349', '\u00B3' }, { '\u2283', '\u0153' }, { '\u235F', '\u00B5' }, { '\u22A2', '\u00A4' },
            { '\u233D', '\u00B2' }, { '\u233F', '\u0161' }, { '\u236A', '\u00AE' }, { '\u2340', '\u2122' },
            { '\u2207', '\u2019' }, { '\u2337', '\u00DE' }, { '\u2352', '\u201D' }, { '\u2191', '\u2020' },
            { '\u2206', '\u2018' }, { '\u2227', '\u005E' }, { '\u234B', '\u201C' }, { '\u2372', '\u0160' },
            { '\u2359', '\u008F' }, { '\u2229', '\u009D' }, { '\u236B', '\u0090' }, { '\u2308', '\u2014' },
            { '\u22C4', '\u00AA' }, { '\u22A5', '\u0192' }, { '\u2364', '\u00F0' }, { '\u234E', '\u2013' },
            { '\u2368', '\u00FE' }, { '\u236C', '\u00D0' }, { '\u2339', '\u017D' }, { '\u2223', '\u007C' },
            { '\u2193', '\u2021' }, { '\u223C', '\u007E' }, { '\u2228', '\u0178' }, { '\u2261', '\u00AD' },
            { '\u2371', '\u2039' }, { '\u2373', '\u00BC' }, { '\u222A', '\u017E' }, { '\u2218', '\u00B0' },
            { '\u230A', '\u02DC' }, { '\u235D', '\u00A9' }, { '\u22A4', '\u201A' }, { '\u2190', '\u201E' },
            { '\u2355', '\u2022' }, { '\u2264', '\u02C6' }, { '\u220A', '\u00B9' }, { '\u2282', '\u203A' },
            { '\u2377', '\u00BA' }, { '\u22A3', '\u0081' }, { '\u2260', '\u00AC' }, { '\u2375', '\u00BE' }
        };
        /// <summary>
        /// Both directions are built once from the same rows, so adding one pair updates both.
        /// </summary>
        private static readonly Dictionary<char, char> ToCarrier = Build(0), ToGlyph = Build(1);

        private static Dictionary<char, char> Build(int from)
        {
            var map = new Dictionary<char, char>();
            for (int i = 0; i < Table.GetLength(0); i++)
                map[Table[i, from]] = Table[i, 1 - from];
            return map;
        }

        private static string Map(string text, Dictionary<char, char> map)
        {
            // Null and empty text come back as given.
            if (string.IsNullOrEmpty(text))
                return text;
            // Each character is looked up once in a single pass, so a character that has just been
            // replaced is never mapped again.
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (map.TryGetValue(chars[i], out char c))
                    chars[i] = c;
            return new string(chars);
        }

        // Each APL glyph becomes the character that carries it to APL+Win.
        public static string ConvertAPLChars(this string text) { return Map(text, ToCarrier); }

        // Text that came from APL+Win: each carrying character back into its APL glyph.
        public static string AV2ANSI(this string text, bool calledFromAPL) { return calledFromAPL ? Map(text, ToGlyph) : text; }
    }
}
