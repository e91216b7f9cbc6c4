// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Pdf
{
    public enum PdfTextSearchDirection { Forward, Backward }

    public enum PdfTextSearchStatus { Found, NotFound, Finished }

    public class PdfTextSearchParameters
    {
        public bool CaseSensitive { get; set; }
        public bool WholeWords { get; set; }
        public PdfTextSearchDirection Direction { get; set; }
    }

    /// <summary>
    /// Holds only the text, whereas a DevExpress PdfWord also gives its characters and rectangles.
    /// </summary>
    public class PdfWord
    {
        internal PdfWord(string text) { Text = text; }
        public string Text { get; }
    }

    // Left, Top, Width, Height in page units (origin bottom-left, Top the upper edge).
    public class PdfOrientedRectangle
    {
        /// <summary>
        /// Has no Angle, whereas the DevExpress oriented rectangle also carries its rotation.
        /// </summary>
        internal PdfOrientedRectangle(double left, double top, double width, double height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
        public double Left { get; }
        public double Top { get; }
        public double Width { get; }
        public double Height { get; }
    }

    public class PdfTextSearchResults
    {
        public int PageNumber { get; internal set; }
        public PdfTextSearchStatus Status { get; internal set; }
        public IList<PdfWord> Words { get; internal set; }
        public IList<PdfOrientedRectangle> Rectangles { get; internal set; }
    }

    public struct PdfPoint
    {
        public PdfPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
        public double X { get; }
        public double Y { get; }
    }

    public class PdfDocumentPosition
    {
        public PdfDocumentPosition(int pageNumber, PdfPoint point)
        {
            PageNumber = pageNumber;
            Point = point;
        }
        public int PageNumber { get; }
        public PdfPoint Point { get; }
    }

    /// <summary>
    /// Holds only Text, whereas DevExpress selection content can also be an image.
    /// </summary>
    public class PdfSelectionContent
    {
        internal PdfSelectionContent(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode { ActualSize, Custom, FitToVisible, FitToWidth, PageLevel }

    public enum PdfNavigationPaneVisibility { Default, Collapsed, Expanded, Hidden, Visible }

    public enum PdfNavigationPanePage { Thumbnails, Bookmarks, Attachments, Comments, Signatures, Layers }

    public delegate void PdfDocumentChangedEventHandler(object sender, PdfDocumentChangedEventArgs e);
    public delegate void PdfDocumentClosingEventHandler(object sender, PdfDocumentClosingEventArgs e);
    public delegate void PdfUriOpeningEventHandler(object sender, PdfUriOpeningEventArgs e);

    public class PdfDocumentChangedEventArgs : EventArgs
    {
        internal PdfDocumentChangedEventArgs(string path) { DocumentFilePath = path; }
        public string DocumentFilePath { get; }
    }

    public class PdfDocumentClosingEventArgs : EventArgs
    {
    }

    public class PdfUriOpeningEventArgs : EventArgs
    {
        internal PdfUriOpeningEventArgs(Uri uri) { Uri = uri; }
        public Uri Uri { get; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraPdfViewer.Bars
{
    /// <summary>
    /// Empty, so the Find button does nothing, whereas in DevExpress this item opens the find
    /// panel.
    /// </summary>
    public class PdfFindTextBarItem : DevExpress.XtraBars.BarButtonItem
    {
    }
}

namespace DevExpress.XtraBars.Navigation
{
    // The viewer's left pane: a list of entries (Pages holds the page number of each).
    public class NavigationPane : Control
    {
        internal readonly ListBox List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        internal readonly List<int> Pages = new List<int>();

        public NavigationPane()
        {
            Dock = DockStyle.Left;
            Controls.Add(List);
        }

        public bool DisableLiveResize { get; set; } = true;
    }
}
