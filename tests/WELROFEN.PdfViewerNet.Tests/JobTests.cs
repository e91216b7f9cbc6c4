/*
 * Checks each public feature of the viewer through IPdfViewerNet, mostly against doc.pdf, by
 * reading the control, its private ribbon and viewer, the WinForms controls the ribbon shows, or
 * the modal boxes that Host.Modal catches. Each test builds and disposes its own Host. Some tests
 * touch process-wide state such as the skin, SkinManager and the registry, and SkinManager and the
 * registry are put back before the test ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using Microsoft.Win32;
using Xunit;
using static WELROFEN.PdfViewerNet.Tests.Host;

namespace WELROFEN.PdfViewerNet.Tests
{
    // One test for each thing the control does, asserting what its Doc text promises.
    public class JobTests
    {
        [Fact]
        public void CreateAndEmbed()
        {
            using (var h = new Host(embed: false))
            {
                // No window handle until EmbedIn runs.
                Assert.Equal(0, h.Pdf.hwnd);
                h.Pdf.EmbedIn((int)h.Form.Handle, 0, 0, 660, 980);
                Assert.NotEqual(0, h.Pdf.hwnd);
                Assert.Same(h.Form, h.Control.Parent);
                // EmbedIn(handle, 0, 0, 660, 980) is top, left, height, width, so x 0, y 0, width
                // 980, height 660.
                Assert.Equal(new Rectangle(0, 0, 980, 660), h.Control.Bounds);
                Assert.True(h.Pdf.Visible);
                // Visible passes straight through to the control.
                h.Pdf.Visible = false;
                Assert.False(h.Control.Visible);
            }
        }

        [Fact]
        public void MoveAndDestroy()
        {
            using (var h = new Host())
            {
                h.Pdf.Move(40, 10, 620, 900);
                // Move uses the same order: top 40, left 10, height 620, width 900 gives x 10, y
                // 40, width 900, height 620.
                Assert.Equal(new Rectangle(10, 40, 900, 620), h.Control.Bounds);
                // Destroy disposes the control and takes it off the host form.
                h.Pdf.Destroy();
                Assert.True(h.Control.IsDisposed);
                Assert.Empty(h.Form.Controls);
            }
        }

        [Fact]
        public void LoadFile()
        {
            using (var h = new Host())
            {
                // The Find group stays hidden while no document is loaded.
                Assert.False(h.Group("Find").Visible);
                h.Pdf.LoadDocument("One.pdf");
                Assert.Equal("One.pdf", Path.GetFileName(h.Pdf.DocumentFilePath));
                Assert.StartsWith("One.pdf", h.Control.Text);
                Assert.True(h.Group("Find").Visible);
                // Setting DocumentFilePath loads the file as LoadDocument does, and the control's
                // Text follows the file name.
                h.Pdf.DocumentFilePath = "doc.pdf";
                Assert.Equal(2, h.Pdf.PageCount);
                Assert.StartsWith("doc.pdf", h.Control.Text);
            }
        }

        [Fact]
        public void LoadUrl()
        {
            using (var h = new Host())
            using (var server = new Server(File.ReadAllBytes(Path.Combine(Dir, "doc.pdf"))))
            {
                // The name's case does not matter here, since the server returns the body of
                // doc.pdf for any path.
                h.Pdf.LoadDocument(server.Url + "Doc.pdf");
                // Shows the control fetched the URL with a plain GET for the given path.
                Assert.Equal("GET /Doc.pdf", server.Request);
                Assert.Equal(2, h.Pdf.PageCount);
                Assert.Contains("delta alpha", (string)h.Pdf.GetAllText());
            }
        }

        [Fact]
        public void Pages()
        {
            using (var h = new Host("doc.pdf"))
            {
                Assert.Equal(2, h.Pdf.PageCount);
                Assert.Equal(1, h.Pdf.CurrentPageNumber);
                // Page numbers start at 1, and setting one moves the inner viewer too.
                h.Pdf.CurrentPageNumber = 2;
                Assert.Equal(2, h.Pdf.CurrentPageNumber);
                Assert.Equal(2, h.Viewer.CurrentPageNumber);
            }
        }

        [Fact]
        public void FindText()
        {
            using (var h = new Host("doc.pdf"))
            {
                // "alpha" matched case-insensitively as a whole word: "alphabet" on page 1 does
                // not count, so there are two hits, page 1 and page 2.
                var r = Hits(h.Pdf.FindText("alpha", false, true));
                // Three rows (page, matched words, box) and one column per hit.
                Assert.Equal("3x2", Shape(r));
                Assert.Equal(new object[] { 1, 2 }, new[] { r[0, 0], r[0, 1] });
                Assert.Equal(new[] { "alpha" }, (string[])r[1, 0]);
                // The box is 4 x 1 in PDF points: bottom, left, top, right.
                var box = (double[,])r[2, 0];
                Assert.Equal(new[] { 4, 1 }, new[] { box.GetLength(0), box.GetLength(1) });
                // Text with its baseline at 700 in 12 pt Helvetica spans about 697 to 709, and
                // "alpha" is about 29.4 points wide, so right is about 101.
                Assert.InRange(box[0, 0], 690, 700);   // bottom
                Assert.InRange(box[1, 0], 71.5, 72.5); // left
                Assert.InRange(box[2, 0], 705, 715);   // top
                Assert.InRange(box[3, 0], 95, 110);    // right
            }
        }

        [Fact]
        public void FindNextAndPrevious()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Each FindNext call selects its hit and moves on from the one before.
                Assert.Equal(1, Hits(h.Pdf.FindNextText("alpha", false, true))[0, 0]);
                Assert.Equal("alpha", h.Selection);
                // The second "alpha" whole-word hit is on page 2, and the viewer turns to that
                // page.
                Assert.Equal(2, Hits(h.Pdf.FindNextText("alpha", false, true))[0, 0]);
                Assert.Equal(2, h.Pdf.CurrentPageNumber);
                // Searching back for "beta" returns to page 1.
                Assert.Equal(new[] { "beta" }, (string[])Hits(h.Pdf.FindPreviousText("beta", false, true))[1, 0]);
                Assert.Equal(1, h.Pdf.CurrentPageNumber);
                Assert.Equal("beta", h.Selection);
                // With no hit, the result keeps its three rows and has zero columns.
                Assert.Equal("3x0", Shape(h.Pdf.FindNextText("zeta", false, false)));
            }
        }

        [Fact]
        public void RibbonFindGroup()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Message boxes carry this caption, which Message puts before the "|".
                h.Pdf.MessageBoxCaption = "T8";
                var text = h.Ui<TextBox>();
                Button next = h.Ui<Button>("Next"), previous = h.Ui<Button>("Previous");
                text.Text = "gamma";
                // The checkboxes stand for FindNextText's case and whole-word flags.
                h.Ui<CheckBox>("Case Sensitive").Checked = true;
                Click(next);
                // The expected selection is "gamma.", period included, not just the searched
                // letters.
                Assert.Equal("gamma.", h.Selection);
                h.Ui<CheckBox>("Case Sensitive").Checked = false;
                h.Ui<CheckBox>("Whole Words Only").Checked = true;
                // "alph" is only part of a word, so with whole words on there is no hit and a
                // message box appears.
                text.Text = "alph";
                Assert.Equal("T8|Not found!", Message(Modal(() => Click(next))));
                text.Text = "alpha";
                Click(previous);
                Assert.Equal("alpha", h.Selection);
                // A blank search term shows no box and clears the selection.
                text.Text = " ";
                Assert.Null(Modal(() => Click(next)));
                Assert.False(h.Pdf.HasSelection);
                // A WM_KEYDOWN for F, sent with Ctrl as the key data straight to ProcessCmdKey;
                // true means the control handled it, and after pumping, focus is in the find text
                // box.
                var msg = System.Windows.Forms.Message.Create(h.Control.Handle, 0x100, (IntPtr)Keys.F, IntPtr.Zero);
                Assert.True((bool)Call(h.Control, "ProcessCmdKey", msg, Keys.Control | Keys.F));
                Pump();
                Assert.True(text.Focused);
            }
        }

        [Fact]
        public void FindDialog()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Called twice on purpose: Single below fails if a second dialog was opened.
                h.Pdf.ShowFindDialog();
                h.Pdf.ShowFindDialog();
                // The dialog is owned by the host form.
                var dialog = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Find");
                Assert.Same(h.Form, dialog.Owner);
                dialog.Controls.OfType<TextBox>().Single().Text = "beta";
                Click(dialog.Controls.OfType<Button>().Single(b => b.Text == "Next"));
                Assert.Equal("beta", h.Selection);
                // Closing disposes the dialog; the second call, with no dialog open, must not
                // throw.
                h.Pdf.CloseFindDialog();
                Assert.True(dialog.IsDisposed);
                h.Pdf.CloseFindDialog();
            }
        }

        [Fact]
        public void Text()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Holds the lines of both pages.
                string all = (string)h.Pdf.GetAllText();
                Assert.All(new[] { "alpha beta Gamma", "alphabet gamma.", "delta alpha" }, line => Assert.Contains(line, all));
                Assert.False(h.Pdf.HasSelection);
                h.Pdf.FindNextText("Gamma", true, true);
                Assert.True(h.Pdf.HasSelection);
                Assert.Equal("Gamma", h.Selection);
                // Once cleared, the selection reads as an empty string, not null.
                h.Pdf.ClearSelection();
                Assert.False(h.Pdf.HasSelection);
                Assert.Equal("", h.Selection);
            }
        }

        [Fact]
        public void Select()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Page 2, then 699, 72, 705, 80, matching FindText's box order (bottom, left, top,
                // right). The box covers only the first letters of "delta" at (72, 700), yet the
                // whole word is expected.
                h.Pdf.Select(2, 699, 72, 705, 80);
                Assert.Equal(2, h.Pdf.CurrentPageNumber);
                Assert.Equal("delta", h.Selection);
            }
        }

        [Fact]
        public void CloseDocument()
        {
            using (var h = new Host("doc.pdf"))
            {
                Assert.True(h.Ui<TextBox>().Visible);
                // Pumps before checking, so the ribbon has laid out again without the Find group
                // and its text box.
                h.Pdf.CloseDocument();
                Pump();
                Assert.False(h.Group("Find").Visible);
                Assert.False(h.Ui<TextBox>().Visible);
                Assert.Equal(0, h.Pdf.PageCount);
            }
        }

        [Fact]
        public void Zoom()
        {
            using (var h = new Host("doc.pdf"))
            {
                Assert.Equal(100, h.Pdf.ZoomFactor);
                Assert.Equal("ActualSize", h.Pdf.ZoomMode);
                // Zoom mode names are matched case-insensitively and read back in canonical form.
                h.Pdf.ZoomMode = "pagelevel";
                Assert.Equal("PageLevel", h.Pdf.ZoomMode);
                // Any explicit factor switches the mode to Custom.
                h.Pdf.ZoomFactor = 50;
                Assert.Equal(50, h.Pdf.ZoomFactor);
                Assert.Equal("Custom", h.Pdf.ZoomMode);
                // Listed alphabetically.
                Assert.Equal(new[] { "ActualSize", "Custom", "FitToVisible", "FitToWidth", "PageLevel" }, h.Pdf.ZoomModes);
            }
        }

        [Fact]
        public void NavigationPane()
        {
            using (var h = new Host())
            {
                Assert.Equal("Hidden", h.Pdf.NavigationPaneVisibility);
                Assert.Equal("Default", h.Pdf.NavigationPaneInitialVisibility);
                // The initial visibility is stored and only applied when a document loads.
                h.Pdf.NavigationPaneInitialVisibility = "collapsed";
                h.Pdf.LoadDocument("doc.pdf");
                Assert.Equal("Collapsed", h.Pdf.NavigationPaneVisibility);
                // Selecting a pane page also expands the pane.
                h.Pdf.NavigationPaneSelectedPage = "bookmarks";
                Assert.Equal("Bookmarks", h.Pdf.NavigationPaneSelectedPage);
                Assert.Equal("Expanded", h.Pdf.NavigationPaneVisibility);
                h.Pdf.NavigationPaneVisibility = "VISIBLE";
                Assert.Equal("Visible", h.Pdf.NavigationPaneVisibility);
                // Unlike ZoomModes, this list is not sorted: Default comes last.
                Assert.Equal(new[] { "Collapsed", "Expanded", "Hidden", "Visible", "Default" }, h.Pdf.NavigationPaneVisibilities);
            }
        }

        [Fact]
        public void RibbonLayout()
        {
            using (var h = new Host("doc.pdf"))
            {
                h.Pdf.HideButton("PDF Viewer", "File", "Print");
                Assert.False(h.Link("File", "Print").Visible);
                h.Pdf.ShowButton("PDF Viewer", "File", "Print");
                Assert.True(h.Link("File", "Print").Visible);
                h.Pdf.HidePageGroup("PDF Viewer", "Zoom");
                Assert.False(h.Group("Zoom").Visible);
                h.Pdf.ShowPageGroup("PDF Viewer", "Zoom");
                Assert.True(h.Group("Zoom").Visible);
                Assert.False(h.Pdf.ShowPageHeaders);
                // Headers shown: viewer top is 113 = 20 px header strip + 93 px of groups.
                h.Pdf.ShowPageHeaders = true;
                Assert.Equal(113, h.Viewer.Top);
                // Minimized keeps only the 20 px strip.
                h.Ribbon.Minimized = true;
                Assert.Equal(20, h.Viewer.Top);
                // With the ribbon hidden, the viewer starts at the top, 0.
                h.Pdf.IsRibbonVisible = false;
                Assert.False(h.Ribbon.Visible);
                Assert.Equal(0, h.Viewer.Top);
            }
        }

        [Fact]
        public void Skins()
        {
            using (var h = new Host("doc.pdf"))
            {
                Assert.Equal("Visual Studio 2013 Light", h.Pdf.SkinStyle);
                // The name matches a known skin case-insensitively and applies it canonically,
                // while SkinStyle returns the text exactly as it was set.
                h.Pdf.SkinStyle = "office 2016 DARK";
                Assert.Equal("Office 2016 Dark", UserLookAndFeel.Default.ActiveSkinName);
                Assert.Equal("office 2016 DARK", h.Pdf.SkinStyle);
                // Sixteen distinct names, the same count as SkinHelper.Skins.
                Assert.Equal(16, h.Pdf.SkinStyles.Distinct().Count());
                var popup = Get<PopupMenu>(h.Control, "popupSkins");
                var allow = (BarCheckItem)popup.ItemLinks[0].Item;
                // The skin gallery shows as a ListBox; the only Button in its panel is the Skins
                // group's caption button, which opens the popup.
                var gallery = h.Ui<ListBox>();
                var captionButton = gallery.Parent.Controls.OfType<Button>().Single(); // the Skins group's
                Click(captionButton);
                Assert.Equal("Allow Form Skins", allow.Caption);
                // Disabled while "Office 2016 Dark" is active, enabled again after the gallery
                // picks "Seven Classic".
                Assert.False(allow.Enabled);
                gallery.SelectedItem = "Seven Classic";
                Assert.Equal("Seven Classic", UserLookAndFeel.Default.ActiveSkinName);
                Click(captionButton);
                Assert.True(allow.Enabled);
                // SkinManager is static, so its state is saved here and put back at the end.
                bool before = SkinManager.AllowFormSkins;
                var menu = Get<ContextMenuStrip>(popup, "menu");
                menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Allow Form Skins").PerformClick();
                Assert.NotEqual(before, SkinManager.AllowFormSkins);
                menu.Close();
                if (before) SkinManager.EnableFormSkins(); else SkinManager.DisableFormSkins();
            }
        }

        [Fact]
        public void OpenLink()
        {
            using (var h = new Host("doc.pdf"))
            {
                var fired = new List<string>();
                // ButtonItemClick reports page, group and caption joined with "_".
                h.Control.ButtonItemClick += fired.Add;
                h.Pdf.MessageBoxCaption = "T17";
                // With EventsFireInAPL on, Open Link shows no box; with it off, it tells the user
                // to select a link. The event fires in both cases.
                h.Pdf.EventsFireInAPL = true;
                Assert.Null(Modal(() => Click(h.Ui<Button>("Open Link"))));
                h.Pdf.EventsFireInAPL = false;
                Assert.StartsWith("T17|Please select the link", Message(Modal(() => Click(h.Ui<Button>("Open Link")))));
                Assert.Equal(new[] { "PDF Viewer_Links_Open Link", "PDF Viewer_Links_Open Link" }, fired);
                // A program that cannot be started gives a box naming it after "Could not start:"
                // and a blank line.
                Assert.StartsWith("T17|Could not start:\n\nno-such-program-x1", Message(Modal(() => h.Pdf.StartProcess("no-such-program-x1"))));
            }
        }

        [Fact]
        public void Appearance()
        {
            using (var h = new Host("doc.pdf"))
            {
                // Colours are Win32 COLORREF values, 0x00BBGGRR: 16711680 = 0xFF0000 is blue and
                // 65280 = 0x00FF00 is green, Lime; the getter returns the number as set.
                h.Pdf.BackgroundColor = 16711680;
                h.Pdf.ForegroundColor = 65280;
                // Only the RGB values are compared, via ToArgb.
                Assert.Equal(Color.Blue.ToArgb(), h.Control.BackColor.ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), h.Control.ForeColor.ToArgb());
                Assert.Equal(16711680, h.Pdf.BackgroundColor);
                Assert.False(h.Pdf.Border);
                h.Pdf.Border = true;
                Assert.Equal(BorderStyle.FixedSingle, h.Control.BorderStyle);
                h.Pdf.Enabled = false;
                Assert.False(h.Viewer.Enabled);
                h.Pdf.MessageBoxCaption = "T18";
                // A background image is refused with a message and BackgroundImage stays null.
                Assert.StartsWith("T18|Setting the background image", Message(Modal(() => h.Pdf.BackgroundImage = new Bitmap(1, 1))));
                Assert.Null(h.Pdf.BackgroundImage);
                int painted = 0;
                h.Viewer.Paint += (s, e) => painted++;
                // Refresh must repaint the inner viewer.
                h.Pdf.Refresh();
                Assert.True(painted > 0);
            }
        }

        [Fact]
        public void Settings()
        {
            using (var h = new Host())
            {
                // The default caption is the control name plus "v" and the version.
                Assert.Equal("WELROFEN.PdfViewerNet v2.04", h.Pdf.MessageBoxCaption);
                Assert.Equal("2.04", h.Pdf.Version);
                Assert.False(h.Pdf.CalledFromAPL);
                h.Pdf.CalledFromAPL = true;
                Assert.True(h.Pdf.CalledFromAPL);
                Assert.Equal("WELROFEN.RibbonDXNet.Images.dll", h.Pdf.ImagesDll);
                Assert.Equal("", h.Pdf.DefaultDocumentDirectory);
                // The Open button's file dialog starts in this folder; the box Modal catches holds
                // that FileDialog in a private field named owner.
                h.Pdf.DefaultDocumentDirectory = Dir;
                var dialog = Modal(() => Click(h.Ui<Button>("Open")));
                Assert.Equal(Dir, Get<FileDialog>(dialog, "owner").InitialDirectory);
            }
        }

        [Fact]
        public void Registration()
        {
            const string Clsid = @"CLSID\{1AA4197D-2894-4C11-AFF5-B024227D3B65}";
            using (var h = new Host())
                try
                {
                    // Writes HKCR\CLSID\{...}\InprocServer32 with the COM host path as its default
                    // value.
                    using (var key = Registry.ClassesRoot.CreateSubKey(Clsid + @"\InprocServer32"))
                        key.SetValue("", @"C:\Apps\Galnobex\WELROFEN.PdfViewerNet.comhost.dll");
                    // ".comhost" is dropped from the file name to give the assembly path, and
                    // RegisterFolder is its folder with a trailing backslash.
                    Assert.Equal(@"C:\Apps\Galnobex\WELROFEN.PdfViewerNet.dll", h.Pdf.RegisteredDll);
                    Assert.Equal(@"C:\Apps\Galnobex\", h.Pdf.RegisterFolder);
                }
                finally
                {
                    // Removes the test's key; false means a missing key is no error.
                    Registry.ClassesRoot.DeleteSubKeyTree(Clsid, false);
                    // A CLSID key left empty afterwards is deleted as well, so no trace stays in
                    // the registry.
                    using (var clsid = Registry.ClassesRoot.OpenSubKey("CLSID"))
                        if (clsid?.SubKeyCount == 0)
                            Registry.ClassesRoot.DeleteSubKey("CLSID");
                }
        }

        [Fact]
        public void About()
        {
            using (var h = new Host())
            {
                // About is passed as the Action; the result reads "caption|text".
                string about = Message(Modal(h.Pdf.About));
                Assert.StartsWith("WELROFEN.PdfViewerNet|WELROFEN.PdfViewerNet\nVersion 2.04\n© Galnobex Consulting", about);
                Assert.Contains("Licensed to:       30-day trial\nTrial: 30 day(s) remaining", about);
                Assert.EndsWith("Remaining days:    30\nRegistered dll:\n(not registered)", about);
            }
        }

        [Fact]
        public void Licence()
        {
            using (var h = new Host())
            {
                // The trial ends 30 days from today, written yyyy-MM-dd in the invariant culture.
                string end = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                Assert.Equal("Trial: 30 day(s) remaining (expires " + end + ").", h.Pdf.Status());
                Assert.Equal(30, h.Pdf.DaysRemaining());
                Assert.False(h.Pdf.IsLicensed());
                Assert.Equal("", h.Pdf.Licensee());
                // Eight upper-case hex digits, the same on every call.
                Assert.Matches("^[0-9A-F]{8}$", h.Pdf.MachineCode());
                Assert.Equal(h.Pdf.MachineCode(), h.Pdf.MachineCode());
            }
        }

        [Fact]
        public void Manual()
        {
            using (var h = new Host(embed: false))
            {
                // Every interface method whose name ends in "Doc" returns manual text; the count
                // pins the set at 59.
                var docs = typeof(IPdfViewerNet).GetMethods().Where(m => m.Name.EndsWith("Doc")).ToList();
                Assert.Equal(59, docs.Count);
                foreach (var doc in docs)
                {
                    string text = (string)doc.Invoke(h.Pdf, null);
                    Assert.Contains("\u0152wi", text);                              // ⎕wi as APL+Win reads it
                    Assert.DoesNotContain(text, c => c >= '\u2190' && c <= '\u25FF'); // no APL glyph left
                }
            }
        }

        [Fact]
        public void DocumentLinks()
        {
            using (var h = new Host("links.pdf"))
            {
                var opening = new List<string>();
                h.Viewer.UriOpening += (s, e) =>
                {
                    opening.Add(e.Uri + " " + e.Handled);
                    e.Handled = true; // the test opens nothing
                };
                // The middle of the viewer lies inside the page-wide link of whichever page is
                // shown.
                var center = new MouseEventArgs(MouseButtons.Left, 1, h.Viewer.Width / 2, h.Viewer.Height / 2, 0);
                Call(h.Viewer, "OnMouseClick", center);
                // The same point is clicked again on page 2.
                h.Pdf.CurrentPageNumber = 2;
                Call(h.Viewer, "OnMouseClick", center);
                // links.pdf writes page 2's target with "Https", but the expected text is
                // lower-case; the first event reaches this handler with Handled false, the second
                // with it already true.
                Assert.Equal(new[] { "https://example.org/page False", "https://go.devexpress.com/Demo_2013_GetStartedOverall.aspx True" }, opening);
            }
        }
    }
}
