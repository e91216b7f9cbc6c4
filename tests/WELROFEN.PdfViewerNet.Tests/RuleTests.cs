/*
 * Exercises the viewer's search, navigation pane, skin, ribbon, registration, licence and APL
 * character rules through a Host fixture, one fact per rule. Most tests open a document, drive the
 * public PdfViewerNet surface and compare the results with fixed shapes, page numbers or messages.
 * The licence tests share the per-user registry store with the product, so any value they change
 * is written back in a finally block. The APL test reaches an internal type by reflection.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.LookAndFeel;
using Microsoft.Win32;
using WELROFEN.Licensing;
using Xunit;
using static WELROFEN.PdfViewerNet.Tests.Host;

namespace WELROFEN.PdfViewerNet.Tests
{
    // The rules and error paths the jobs rest on.
    public class RuleTests
    {
        // A value of the licence store, set first when given (Mono drops a key handle once another closes: open one each time).
        static object Stored(string name, string set = null)
        {
            // CreateSubKey also creates the key when it is missing, so a read on a fresh profile
            // gives null rather than failing.
            using (var store = Registry.CurrentUser.CreateSubKey(@"Software\GalnobexConsulting\WELROFEN.PdfViewerNet"))
            {
                // A null set means read only, so a null value can never be written back through
                // this helper.
                if (set != null)
                    store.SetValue(name, set);
                return store.GetValue(name);
            }
        }

        [Fact]
        public void Find_WholeWordsAndCase()
        {
            using (var h = new Host("doc.pdf"))
            {
                // The second flag is match case and the third is whole words: a partial "alph"
                // finds three hits, but none once whole words are required.
                Assert.Equal("3x3", Shape(h.Pdf.FindText("alph", false, false)));
                Assert.Equal("3x0", Shape(h.Pdf.FindText("alph", false, true)));
                Assert.Equal("3x1", Shape(h.Pdf.FindText("gamma", true, true)));
                Assert.Equal("3x2", Shape(h.Pdf.FindText("GAMMA", false, true)));
            }
        }

        [Fact]
        public void Find_RunEnd()
        {
            using (var h = new Host("doc.pdf"))
            {
                h.Pdf.FindNextText("alpha", false, false);
                h.Pdf.FindNextText("alpha", false, false);
                // FindText still returns all three hits after two FindNextText steps, so it does
                // not depend on where the run has reached.
                var all = Hits(h.Pdf.FindText("alpha", false, false));
                // Row 0 holds each hit's page, giving pages 1, 1 and 2.
                Assert.Equal(new object[] { 1, 1, 2 }, Enumerable.Range(0, all.GetLength(1)).Select(i => all[0, i]));
                // Row 1 holds the matched words, so a search that does not require whole words
                // also matches "alphabet".
                Assert.Equal(new[] { "alpha", "alphabet", "alpha" }, Enumerable.Range(0, 3).Select(i => ((string[])all[1, i]).Single()));
                Assert.Equal("3x1", Shape(h.Pdf.FindNextText("delta", true, true)));
                // Repeating the search after the only "delta" hit returns no hits rather than
                // starting again from the top.
                Assert.Equal("3x0", Shape(h.Pdf.FindNextText("delta", true, true)));
            }
        }

        [Fact]
        public void FindPrevious_FromFirstPageGivesLastHit()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Searching back from the first page reaches the last hit, on page 2, and moves
                // the viewer to that page.
                var r = Hits(h.Pdf.FindPreviousText("alpha", false, true));
                Assert.Equal("3x1", Shape(r));
                Assert.Equal(2, r[0, 0]);
                Assert.Equal(2, h.Pdf.CurrentPageNumber);
            }
        }

        [Fact]
        public void NavigationPane_RefusesDefaultAndUnknownPage_ReplacesMissingPane()
        {
            using (var h = new Host("One.pdf"))
            {
                // After the refused set, the value is still "Hidden".
                Assert.Throws<ArgumentException>(() => h.Pdf.NavigationPaneVisibility = "Default");
                Assert.Equal("Hidden", h.Pdf.NavigationPaneVisibility);
                Assert.Throws<ArgumentException>(() => h.Pdf.NavigationPaneSelectedPage = "Pages");
                h.Pdf.NavigationPaneSelectedPage = "Bookmarks";
                // The setter accepts "Bookmarks" but One.pdf reads back "Thumbnails".
                Assert.Equal("Thumbnails", h.Pdf.NavigationPaneSelectedPage);
            }
        }

        [Fact]
        public void SkinStyle_UnknownNameGivesDefaultSkin()
        {
            using (var h = new Host())
            {
                h.Pdf.SkinStyle = "Visual Studio 2013 Dark";
                // The active skin falls back to the default rather than keeping the dark skin set
                // just before, while the property still returns the name exactly as given, spaces
                // included.
                h.Pdf.SkinStyle = " Purple Haze ";
                Assert.Equal("Visual Studio 2013 Light", UserLookAndFeel.Default.ActiveSkinName);
                Assert.Equal(" Purple Haze ", h.Pdf.SkinStyle);
            }
        }

        [Fact]
        public void HideShow_EmptyPageNameIsPdfViewer()
        {
            using (var h = new Host())
            {
                // An empty page name addresses the PDF Viewer ribbon page, for both buttons and
                // groups.
                h.Pdf.HideButton("", "File", "Save As");
                Assert.False(h.Link("File", "Save As").Visible);
                h.Pdf.ShowButton("", "File", "Save As");
                Assert.True(h.Link("File", "Save As").Visible);
                h.Pdf.HidePageGroup("", "Skins");
                Assert.False(h.Group("Skins").Visible);
                h.Pdf.ShowPageGroup("", "Skins");
                Assert.True(h.Group("Skins").Visible);
            }
        }

        [Fact]
        public void RegisterFolder_EmptyWhenNotRegistered()
        {
            using (var h = new Host())
            {
                Assert.Equal("", h.Pdf.RegisteredDll);
                Assert.Equal("", h.Pdf.RegisterFolder);
            }
        }

        [Fact]
        public void Licence_ExpiredTrialRefusesEmbedInAndLoadDocument()
        {
            using (var h = new Host(embed: false))
            {
                // Status runs before the saved first-use value is read.
                h.Pdf.Status();
                string firstUse = (string)Stored("FirstUse");
                try
                {
                    // Backdating first use by 40 days puts it past the 30-day trial, and Refresh
                    // makes the guard read the store again.
                    Stored("FirstUse", DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    LicenseGuard.Refresh();
                    const string Expired = "Your 30-day trial of WELROFEN.PdfViewerNet has expired. Please contact Galnobex Consulting.";
                    Assert.Equal(Expired, h.Pdf.Status());
                    Assert.Equal(0, h.Pdf.DaysRemaining());
                    // EmbedIn is refused before it attaches the control, so the control still has
                    // no parent.
                    Assert.Equal(Expired, Assert.Throws<LicenseException>(() => h.Pdf.EmbedIn((int)h.Form.Handle, 0, 0, 660, 980)).Message);
                    Assert.Null(h.Control.Parent);
                    Assert.Equal(Expired, Assert.Throws<LicenseException>(() => h.Pdf.LoadDocument("doc.pdf")).Message);
                }
                finally
                {
                    // Restores the saved value and refreshes, so later tests see the trial state
                    // they started with.
                    Stored("FirstUse", firstUse);
                    LicenseGuard.Refresh();
                }
            }
        }

        [Fact]
        public void Licence_InvalidAndBadlySignedKeysRefusedNotStored()
        {
            using (var h = new Host(embed: false))
            {
                string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes("WELROFEN.PdfViewerNet|Acme||"));
                Assert.Equal("INVALID KEY", h.Pdf.Activate("garbage"));
                // A payload and signature joined by a dot is the key's shape, but a signature that
                // does not verify is refused just like plain garbage.
                Assert.Equal("INVALID KEY", h.Pdf.Activate(payload + "." + Convert.ToBase64String(new byte[256])));
                // Neither refused key leaves anything in the store, and the viewer stays in trial.
                Assert.Null(Stored("Key"));
                Assert.False(h.Pdf.IsLicensed());
                Assert.StartsWith("Trial: ", h.Pdf.Status());
            }
        }

        [Fact]
        public void AplChars_ConvertAndBackAgain()
        {
            var chars = typeof(PdfViewerNet).Assembly.GetType("WELROFEN.PdfViewerNet.AplChars");
            const string apl = "⍺⍞⎕⍴○→⊖≥⍉⊃⍟⊢⌽⌿⍪⍀∇⌷⍒↑∆∧⍋⍲⍙∩⍫⌈⋄⊥⍤⍎⍨⍬⌹∣↓∼∨≡⍱⍳∪∘⌊⍝⊤←⍕≤∊⊂⍷⊣≠⍵ ¨¯×÷ Text 12";
            string carried = (string)chars.GetMethod("ConvertAPLChars").Invoke(null, new object[] { apl });
            // No converted character may remain in the U+2190 to U+25FF block, while the ASCII
            // tail passes through unchanged.
            Assert.DoesNotContain(carried, c => c >= '\u2190' && c <= '\u25FF');
            Assert.StartsWith("\u00B8\u008D\u0152\u00BD", carried); // ⍺⍞⎕⍴ as APL+Win reads them
            Assert.EndsWith(" ¨¯×÷ Text 12", carried);
            // With true, AV2ANSI maps the converted text back to the original. With false, it
            // returns the input unchanged.
            Assert.Equal(apl, chars.GetMethod("AV2ANSI").Invoke(null, new object[] { carried, true }));
            Assert.Equal(carried, chars.GetMethod("AV2ANSI").Invoke(null, new object[] { carried, false }));
        }
    }
}
