// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
// The PDF is parsed by PdfPig; pages are drawn plainly (white page, each word at its box).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Pdf;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPdfViewer.Bars;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Outline;

namespace DevExpress.XtraPdfViewer
{
    /// <summary>
    /// Draws only the current page, as its words in a generic sans-serif font on white, whereas
    /// DevExpress renders the full page content such as images, graphics and embedded fonts.
    /// </summary>
    public class PdfViewer : Control
    {
        private const float Px = 96f / 72f, Gap = 10;
        private const string Filter = "PDF Files (*.pdf)|*.pdf|All Files (*.*)|*.*";

        // One page: its words in reading order (Line: line number of each), Text (the words joined
        // by single spaces, Starts: where each word begins in it) and its hyperlinks.
        private sealed class PageInfo
        {
            public double Width, Height, ContentLeft, ContentRight;
            public List<Word> Words = new List<Word>();
            public List<int> Line = new List<int>(), Starts = new List<int>();
            public string Text = "";
            public List<Hyperlink> Links;
        }

        private sealed class Hit
        {
            public int Page, Start, First, Last;
        }

        private readonly NavigationPane pane = new NavigationPane();
        private readonly SortedSet<(int Page, int Word)> selection = new SortedSet<(int Page, int Word)>();
        private List<PageInfo> pages;
        private List<(string Title, int Page)> bookmarks = new List<(string Title, int Page)>();
        private byte[] data;
        private string filePath = "";
        private int current;
        private float zoom = 100;
        private PdfZoomMode zoomMode = PdfZoomMode.ActualSize;
        private PdfNavigationPaneVisibility paneVisibility = PdfNavigationPaneVisibility.Hidden;
        private PdfNavigationPanePage panePage = PdfNavigationPanePage.Thumbnails;
        // Search position (page and offset in its Text, -1: top of the page) and the current run.
        private int posPage = 1, posStart = -1;
        private Hit runFirst;
        private string lastKey;

        public PdfViewer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            pane.Visible = false;
            pane.List.Click += (s, e) =>
            {
                if (pane.List.SelectedIndex >= 0)
                    CurrentPageNumber = pane.Pages[pane.List.SelectedIndex];
            };
            Controls.Add(pane);
            UserLookAndFeel.Default.StyleChanged += OnStyleChanged;
        }

        public event PdfDocumentChangedEventHandler DocumentChanged;
        public event PdfDocumentClosingEventHandler DocumentClosing;
        public event PdfUriOpeningEventHandler UriOpening;

        public string DocumentCreator { get; set; }
        public string DocumentProducer { get; set; }
        public string DefaultDocumentDirectory { get; set; } = "";
        public bool IsDocumentOpened { get { return pages != null; } }
        public int PageCount { get { return IsDocumentOpened ? pages.Count : 0; } }
        public bool HasSelection { get { return selection.Count > 0; } }

        public string DocumentFilePath
        {
            get { return filePath; }
            set { LoadDocument(value); }
        }

        public int CurrentPageNumber
        {
            get { return current; }
            set
            {
                if (IsDocumentOpened)
                    current = Math.Max(1, Math.Min(PageCount, value));
                ResetSearch();
                Invalidate();
            }
        }

        public float ZoomFactor
        {
            get { return zoomMode == PdfZoomMode.Custom ? zoom : zoomMode == PdfZoomMode.ActualSize ? 100 : FitZoom(); }
            set
            {
                zoom = Math.Max(10, Math.Min(500, value));
                zoomMode = PdfZoomMode.Custom;
                Invalidate();
            }
        }

        public PdfZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoom = ZoomFactor;
                zoomMode = value;
                Invalidate();
            }
        }

        public PdfNavigationPaneVisibility NavigationPaneVisibility
        {
            get { return paneVisibility; }
            set
            {
                if (value == PdfNavigationPaneVisibility.Default)
                    throw new ArgumentException("Default cannot be set as NavigationPaneVisibility.");
                paneVisibility = value;
                UpdatePane();
            }
        }

        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }

        // Thumbnails, Attachments and Comments can always be shown, Bookmarks when there are some.
        public PdfNavigationPanePage NavigationPaneSelectedPage
        {
            get { return panePage; }
            set
            {
                bool shown = value == PdfNavigationPanePage.Bookmarks ? bookmarks.Count > 0 : value <= PdfNavigationPanePage.Comments;
                panePage = shown ? value : PdfNavigationPanePage.Thumbnails;
                UpdatePane();
            }
        }

        public void LoadDocument(string path)
        {
            Load(File.ReadAllBytes(path), path);
        }

        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            Load(ms.ToArray(), "");
        }

        private void Load(byte[] bytes, string path)
        {
            var list = new List<PageInfo>();
            var marks = new List<(string Title, int Page)>();
            using (var doc = UglyToad.PdfPig.PdfDocument.Open(bytes))
            {
                foreach (Page page in doc.GetPages())
                    list.Add(ReadPage(page));
                if (doc.TryGetBookmarks(out Bookmarks bm, false))
                    AddMarks(bm.Roots, marks);
            }
            if (IsDocumentOpened)
                DocumentClosing?.Invoke(this, new PdfDocumentClosingEventArgs());
            pages = list;
            bookmarks = marks;
            data = bytes;
            filePath = path;
            current = 1;
            selection.Clear();
            ResetSearch();
            if (NavigationPaneInitialVisibility != PdfNavigationPaneVisibility.Default)
                paneVisibility = NavigationPaneInitialVisibility;
            if (panePage == PdfNavigationPanePage.Bookmarks && marks.Count == 0)
                panePage = PdfNavigationPanePage.Thumbnails;
            UpdatePane();
            DocumentChanged?.Invoke(this, new PdfDocumentChangedEventArgs(path));
        }

        private static PageInfo ReadPage(Page page)
        {
            var info = new PageInfo { Width = page.Width, Height = page.Height, Links = page.GetHyperlinks().ToList() };
            var lines = new List<List<Word>>();
            foreach (Word w in page.GetWords().Where(w => w.Text.Trim() != "").OrderByDescending(w => w.BoundingBox.Top))
            {
                var first = lines.Count > 0 ? lines[lines.Count - 1][0].BoundingBox : default;
                double middle = (w.BoundingBox.Top + w.BoundingBox.Bottom) / 2;
                if (lines.Count > 0 && middle >= first.Bottom && middle <= first.Top)
                    lines[lines.Count - 1].Add(w);
                else
                    lines.Add(new List<Word> { w });
            }
            for (int l = 0; l < lines.Count; l++)
                foreach (Word w in lines[l].OrderBy(x => x.BoundingBox.Left))
                {
                    if (info.Words.Count > 0)
                        info.Text += " ";
                    info.Line.Add(l);
                    info.Starts.Add(info.Text.Length);
                    info.Text += w.Text;
                    info.Words.Add(w);
                }
            info.ContentLeft = info.Words.Count > 0 ? info.Words.Min(w => w.BoundingBox.Left) : 0;
            info.ContentRight = info.Words.Count > 0 ? info.Words.Max(w => w.BoundingBox.Right) : info.Width;
            return info;
        }

        private static void AddMarks(IEnumerable<BookmarkNode> nodes, List<(string Title, int Page)> marks)
        {
            foreach (BookmarkNode node in nodes)
            {
                if (node is DocumentBookmarkNode doc)
                    marks.Add((new string(' ', 2 * node.Level) + node.Title, doc.PageNumber));
                AddMarks(node.Children, marks);
            }
        }

        public void CloseDocument()
        {
            if (!IsDocumentOpened)
                return;
            DocumentClosing?.Invoke(this, new PdfDocumentClosingEventArgs());
            pages = null;
            bookmarks.Clear();
            data = null;
            filePath = "";
            current = 0;
            selection.Clear();
            ResetSearch();
            UpdatePane();
        }

        private void ResetSearch()
        {
            posPage = Math.Max(1, current);
            posStart = -1;
            runFirst = null;
        }

        private void ShowPage(int page)
        {
            current = Math.Max(1, Math.Min(PageCount, page));
            Invalidate();
        }

        // Forward: the first hit after the search position, Backward: the last one before it, wrapping
        // around. A run ends (Finished) when it would return its first hit again.
        public PdfTextSearchResults FindText(string text, PdfTextSearchParameters parameters)
        {
            var result = new PdfTextSearchResults { Status = PdfTextSearchStatus.NotFound };
            List<Hit> hits = IsDocumentOpened ? FindHits(text ?? "", parameters) : new List<Hit>();
            if (hits.Count == 0)
                return result;
            string key = text + "\0" + parameters.CaseSensitive + parameters.WholeWords + parameters.Direction;
            if (key != lastKey)
                runFirst = null;
            lastKey = key;
            Func<Hit, int> compare = x => x.Page != posPage ? x.Page.CompareTo(posPage) : x.Start.CompareTo(posStart);
            Hit hit = parameters.Direction == PdfTextSearchDirection.Forward
                ? hits.FirstOrDefault(x => compare(x) > 0) ?? hits[0]
                : hits.LastOrDefault(x => compare(x) < 0) ?? hits[hits.Count - 1];
            if (runFirst != null && hit.Page == runFirst.Page && hit.Start == runFirst.Start)
            {
                runFirst = null;
                result.Status = PdfTextSearchStatus.Finished;
                return result;
            }
            runFirst = runFirst ?? hit;
            posPage = hit.Page;
            posStart = hit.Start;
            PageInfo page = pages[hit.Page - 1];
            selection.Clear();
            var words = new List<PdfWord>();
            var rectangles = new List<PdfOrientedRectangle>();
            for (int i = hit.First; i <= hit.Last; i++)
            {
                var b = page.Words[i].BoundingBox;
                selection.Add((hit.Page, i));
                words.Add(new PdfWord(page.Words[i].Text));
                rectangles.Add(new PdfOrientedRectangle(b.Left, b.Top, b.Width, b.Height));
            }
            ShowPage(hit.Page);
            result.Status = PdfTextSearchStatus.Found;
            result.PageNumber = hit.Page;
            result.Words = words;
            result.Rectangles = rectangles;
            return result;
        }

        // The hits of the text, page by page in reading order.
        private List<Hit> FindHits(string text, PdfTextSearchParameters p)
        {
            var hits = new List<Hit>();
            var comparison = p.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int n = 1; text != "" && n <= pages.Count; n++)
            {
                PageInfo page = pages[n - 1];
                string s = page.Text;
                for (int i = s.IndexOf(text, comparison); i >= 0; i = s.IndexOf(text, i + 1, comparison))
                {
                    int end = i + text.Length;
                    if (p.WholeWords && (i > 0 && char.IsLetterOrDigit(s[i - 1]) || end < s.Length && char.IsLetterOrDigit(s[end])))
                        continue;
                    hits.Add(new Hit { Page = n, Start = i, First = page.Starts.FindLastIndex(x => x <= i), Last = page.Starts.FindLastIndex(x => x < end) });
                }
            }
            return hits;
        }

        public void SelectAllText()
        {
            selection.Clear();
            for (int n = 1; n <= PageCount; n++)
                for (int i = 0; i < pages[n - 1].Words.Count; i++)
                    selection.Add((n, i));
            Invalidate();
        }

        public void ClearSelection()
        {
            selection.Clear();
            Invalidate();
        }

        // Selects the words of the page whose boxes meet the rectangle of the two corners.
        public void Select(PdfDocumentPosition start, PdfDocumentPosition end)
        {
            selection.Clear();
            // Selects only on the start page, ignoring the end position's page, whereas DevExpress
            // selects the content lying between the two positions.
            int n = start.PageNumber;
            if (n >= 1 && n <= PageCount)
            {
                double left = Math.Min(start.Point.X, end.Point.X), right = Math.Max(start.Point.X, end.Point.X);
                double bottom = Math.Min(start.Point.Y, end.Point.Y), top = Math.Max(start.Point.Y, end.Point.Y);
                List<Word> words = pages[n - 1].Words;
                for (int i = 0; i < words.Count; i++)
                {
                    var b = words[i].BoundingBox;
                    if (b.Left <= right && b.Right >= left && b.Bottom <= top && b.Top >= bottom)
                        selection.Add((n, i));
                }
            }
            Invalidate();
        }

        public void EnsureVisibility(PdfDocumentPosition position)
        {
            if (IsDocumentOpened)
                ShowPage(position.PageNumber);
        }

        // The selected words joined by spaces, a line break between lines.
        public PdfSelectionContent GetSelectionContent()
        {
            var text = new System.Text.StringBuilder();
            (int Page, int Word) last = (0, 0);
            foreach (var item in selection)
            {
                if (text.Length > 0)
                    text.Append(item.Page == last.Page && pages[item.Page - 1].Line[item.Word] == pages[last.Page - 1].Line[last.Word] ? " " : "\r\n");
                text.Append(pages[item.Page - 1].Words[item.Word].Text);
                last = item;
            }
            return new PdfSelectionContent(text.ToString());
        }

        private float FitZoom()
        {
            if (!IsDocumentOpened)
                return 100;
            PageInfo page = pages[current - 1];
            float width = ClientSize.Width - (pane.Visible ? pane.Width : 0) - 2 * Gap, height = ClientSize.Height - 2 * Gap;
            double pageWidth = zoomMode == PdfZoomMode.FitToVisible ? page.ContentRight - page.ContentLeft : page.Width;
            float factor = width / (float)(pageWidth * Px);
            if (zoomMode == PdfZoomMode.PageLevel)
                factor = Math.Min(factor, height / (float)(page.Height * Px));
            return Math.Max(10, Math.Min(500, factor * 100));
        }

        private void UpdatePane()
        {
            pane.Visible = paneVisibility != PdfNavigationPaneVisibility.Hidden;
            pane.Width = paneVisibility == PdfNavigationPaneVisibility.Collapsed ? 24 : 180;
            pane.List.Visible = paneVisibility != PdfNavigationPaneVisibility.Collapsed;
            pane.List.Items.Clear();
            pane.Pages.Clear();
            if (panePage == PdfNavigationPanePage.Thumbnails)
                for (int n = 1; n <= PageCount; n++)
                {
                    pane.List.Items.Add("Page " + n);
                    pane.Pages.Add(n);
                }
            else if (panePage == PdfNavigationPanePage.Bookmarks)
                foreach (var mark in bookmarks)
                {
                    pane.List.Items.Add(mark.Title);
                    pane.Pages.Add(mark.Page);
                }
            Invalidate();
        }

        // Top-left corner of the page on screen at scale s (pixels per page unit).
        private PointF Origin(PageInfo page, float s)
        {
            float left = pane.Visible ? pane.Width : 0;
            float x = zoomMode == PdfZoomMode.FitToVisible ? Gap - (float)page.ContentLeft * s
                : Math.Max(Gap, (ClientSize.Width - left - (float)page.Width * s) / 2);
            return new PointF(left + x, Gap);
        }

        private void DrawPage(Graphics g, int n, PointF origin, float s, bool showSelection)
        {
            PageInfo page = pages[n - 1];
            g.FillRectangle(Brushes.White, origin.X, origin.Y, (float)page.Width * s, (float)page.Height * s);
            FontFamily family = FontFamily.GenericSansSerif;
            float ascent = family.GetCellAscent(FontStyle.Regular) / (float)family.GetEmHeight(FontStyle.Regular);
            using (var highlight = new SolidBrush(Color.FromArgb(110, 51, 153, 255)))
                for (int i = 0; i < page.Words.Count; i++)
                {
                    Word w = page.Words[i];
                    var b = w.BoundingBox;
                    var r = new RectangleF(origin.X + (float)b.Left * s, origin.Y + (float)(page.Height - b.Top) * s, (float)b.Width * s, (float)b.Height * s);
                    if (showSelection && selection.Contains((n, i)))
                        g.FillRectangle(highlight, r);
                    // The word's font size (smaller if the drawn word is wider than its box), on its baseline.
                    float size = Math.Max(1f, (float)w.Letters[0].PointSize * s);
                    using (var font = new Font(family, size, GraphicsUnit.Pixel))
                        size *= Math.Min(1f, r.Width / Math.Max(1f, g.MeasureString(w.Text, font, PointF.Empty, StringFormat.GenericTypographic).Width));
                    float baseline = origin.Y + (float)(page.Height - w.Letters[0].StartBaseLine.Y) * s;
                    using (var font = new Font(family, Math.Max(1f, size), GraphicsUnit.Pixel))
                        g.DrawString(w.Text, font, Brushes.Black, r.Left, baseline - size * ascent, StringFormat.GenericTypographic);
                }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(UserLookAndFeel.Default.IsDark ? Color.FromArgb(45, 45, 48) : Color.FromArgb(230, 230, 230));
            if (IsDocumentOpened)
            {
                float s = ZoomFactor / 100 * Px;
                DrawPage(e.Graphics, current, Origin(pages[current - 1], s), s, true);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each wheel step turns one whole page, whereas DevExpress scrolls the view.
            if (IsDocumentOpened)
                CurrentPageNumber += e.Delta < 0 ? 1 : -1;
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        // A click on a hyperlink raises UriOpening, then opens the URI unless handled.
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!IsDocumentOpened)
                return;
            PageInfo page = pages[current - 1];
            float s = ZoomFactor / 100 * Px;
            PointF o = Origin(page, s);
            double x = (e.X - o.X) / s, y = page.Height - (e.Y - o.Y) / s;
            foreach (Hyperlink link in page.Links)
            {
                var b = link.Bounds;
                if (x < b.Left || x > b.Right || y < b.Bottom || y > b.Top || !Uri.TryCreate(link.Uri, UriKind.RelativeOrAbsolute, out Uri uri))
                    continue;
                var args = new PdfUriOpeningEventArgs(uri);
                UriOpening?.Invoke(this, args);
                if (!args.Handled)
                    try { Process.Start(link.Uri); } catch { }
                return;
            }
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UserLookAndFeel.Default.StyleChanged -= OnStyleChanged;
            base.Dispose(disposing);
        }

        // Fills the RibbonControl beside the viewer with the "PDF Viewer" page.
        public void CreateRibbon()
        {
            // Adds one page of a few plain buttons, whereas DevExpress builds its full set of PDF
            // viewer ribbon commands.
            RibbonControl ribbon = Parent?.Controls.OfType<RibbonControl>().FirstOrDefault();
            if (ribbon == null)
                return;
            var page = new RibbonPage { Text = "PDF Viewer" };
            page.Groups.Add(Group("File", Button("Open", OpenFile), Button("Save As", SaveAs), Button("Print", Print)));
            page.Groups.Add(Group("Navigation", Button("Previous Page", () => CurrentPageNumber--),
                Button("Next Page", () => CurrentPageNumber++), new PdfFindTextBarItem { Caption = "Find" }));
            page.Groups.Add(Group("Zoom", Button("Zoom Out", () => ZoomFactor -= 10), Button("Zoom In", () => ZoomFactor += 10)));
            ribbon.Pages.Add(page);
        }

        private static RibbonPageGroup Group(string text, params BarItem[] items)
        {
            var group = new RibbonPageGroup(text);
            foreach (BarItem item in items)
                group.ItemLinks.Add(item);
            return group;
        }

        private static BarItem Button(string caption, Action click)
        {
            var button = new BarButtonItem { Caption = caption };
            button.ItemClick += (s, e) => click();
            return button;
        }

        private void OpenFile()
        {
            using (var dialog = new OpenFileDialog { Filter = Filter, InitialDirectory = DefaultDocumentDirectory })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try { LoadDocument(dialog.FileName); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "PDF Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        private void SaveAs()
        {
            if (!IsDocumentOpened)
                return;
            using (var dialog = new SaveFileDialog { Filter = Filter, FileName = Path.GetFileName(filePath) })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllBytes(dialog.FileName, data);
        }

        // A print preview of the pages, each drawn like the screen and fitted into the margins.
        private void Print()
        {
            if (!IsDocumentOpened)
                return;
            int n = 0;
            var document = new PrintDocument();
            document.BeginPrint += (s, e) => n = 0;
            document.PrintPage += (s, e) =>
            {
                PageInfo page = pages[n];
                Rectangle m = e.MarginBounds;
                float scale = Math.Min(m.Width / (float)page.Width, m.Height / (float)page.Height);
                DrawPage(e.Graphics, ++n, m.Location, scale, false);
                e.HasMorePages = n < pages.Count;
            };
            using (var dialog = new PrintPreviewDialog { Document = document })
                dialog.ShowDialog(this);
        }
    }
}
