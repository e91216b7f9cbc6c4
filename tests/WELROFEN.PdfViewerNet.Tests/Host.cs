/*
 * Sets up the GUI tests. The static Dir is built on first use, writing three small PDFs into a
 * temp folder, and each Host then shows a form, creates the viewer control, embeds it and loads a
 * document through the IPdfViewerNet interface, then pumps messages. The static helpers reach
 * private fields and protected methods by reflection, walk the control tree, and run an action
 * while a timer closes whatever modal box it opens. Server answers a single HTTP request from a
 * background thread. Test parallelization is off at assembly level, so all of this runs on one UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPdfViewer;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;

// One display, and WinForms on Mono is single-threaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELROFEN.PdfViewerNet.Tests
{
    // The example host's part: a form standing for the APL form, the control created and embedded in it.
    sealed class Host : IDisposable
    {
        /// <summary>
        /// Non-public instance members: the scope Get, Call and Message search.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Filled by WriteDocs when the class is first used, so the PDFs exist before the first
        /// Host is built; each run overwrites them.
        /// </summary>
        public static readonly string Dir = WriteDocs();
        public readonly Form Form = new Form { Width = 1000, Height = 700 };
        public readonly PdfViewerNet Control = new PdfViewerNet();

        public Host(string doc = null, bool embed = true)
        {
            // Tests then pass bare names such as "doc.pdf" or "One.pdf"; this also sets the
            // working directory for the rest of the process.
            Environment.CurrentDirectory = Dir;
            Form.Show();
            if (embed)
                Pdf.EmbedIn((int)Form.Handle, 0, 0, 660, 980);
            if (doc != null)
                Pdf.LoadDocument(doc);
            // Lets the new form and control handle their pending messages before any test asserts
            // on layout or state.
            Pump();
        }

        public IPdfViewerNet Pdf => Control;
        public string Selection => (string)Pdf.GetSelectionContent();
        /// <summary>
        /// Read by field name, so renaming ribbonControl or pdfViewer in the control breaks every
        /// test that uses these.
        /// </summary>
        public RibbonControl Ribbon => Get<RibbonControl>(Control, "ribbonControl");
        public PdfViewer Viewer => Get<PdfViewer>(Control, "pdfViewer");
        /// <summary>
        /// Searches only the first ribbon page; First throws when no group has that exact caption.
        /// </summary>
        public RibbonPageGroup Group(string text) => Ribbon.Pages[0].Groups.First(g => g.Text == text);
        public BarItemLink Link(string group, string caption) => Group(group).ItemLinks.First(l => l.Caption == caption);

        // The WinForms control that shows a ribbon item (the visible one first), by its text.
        public T Ui<T>(string text = null) where T : Control =>
            All(Control).OfType<T>().Where(c => text == null || c.Text == text).OrderBy(c => c.Visible ? 0 : 1).First();

        /// <summary>
        /// Yields each child before its own descendants, covering the whole tree below c but not c
        /// itself; Ui stable-sorts this so a visible match comes ahead of hidden ones with the same
        /// text.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public void Dispose()
        {
            // The control is disposed on its own as well, for the case where it was never embedded
            // in the form.
            Form.Dispose();
            Control.Dispose();
        }

        public static void Pump()
        {
            // Five rounds, so messages posted while earlier ones are handled still get processed.
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Private).GetValue(o);

        public static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, Private).Invoke(o, args);

        public static void Click(Control c)
        {
            // Invokes the protected OnClick by reflection, raising Click without mouse input or
            // focus, then pumps so its effects land.
            Call(c, "OnClick", EventArgs.Empty);
            Pump();
        }

        /// <summary>
        /// Results are two-dimensional; Shape gives rows x columns, e.g. "3x2" for three rows and
        /// two hits, or "3x0" when nothing matched.
        /// </summary>
        public static object[,] Hits(object result) => (object[,])result;

        public static string Shape(object result) => Hits(result).GetLength(0) + "x" + Hits(result).GetLength(1);

        // Runs act, closing from a timer the modal box it opens; returns the box, or null when none opened.
        public static Form Modal(Action act)
        {
            // The snapshot makes sure only a form that act opens counts, not one that was already
            // up.
            var before = Application.OpenForms.Cast<Form>().ToList();
            Form box = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Ticks arrive only while act runs a message loop, as a modal box does. Once
                    // closed, the box leaves OpenForms, so ?? box keeps the earlier find.
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f)) ?? box;
                    box?.Close();
                };
                // A 100 ms WinForms timer, ticking on this thread; if act opens nothing, it is
                // disposed unused and box stays null.
                timer.Start();
                act();
            }
            return box;
        }

        // Caption and message of a message box.
        public static string Message(Form box) => box == null ? null : box.Text + "|" + box.GetType().GetField("msgbox_text", Private)?.GetValue(box);

        // doc.pdf: page 1 "alpha beta Gamma" at (72, 700), "alphabet gamma." at (72, 650); page 2 "delta alpha"
        // at (72, 700); a bookmark to page 2. One.pdf: "omega". links.pdf: a page-wide link on each page.
        static string WriteDocs()
        {
            // Returns the folder, which becomes Host.Dir.
            string dir = Path.Combine(Path.GetTempPath(), "pdfviewernet-tests");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "doc.pdf"), Build(true, new[] { "alpha beta Gamma", "alphabet gamma." }, new[] { "delta alpha" }));
            File.WriteAllBytes(Path.Combine(dir, "One.pdf"), Build(false, new[] { "omega" }));
            File.WriteAllBytes(Path.Combine(dir, "links.pdf"), Build(false, new[] { "https://example.org/page" },
                new[] { "Https://go.devexpress.com/Demo_2013_GetStartedOverall.aspx" }));
            return dir;
        }

        /// <summary>
        /// Pages are 595 x 842 points, and line i sits at x 72, y 700 - 50 i, so a second line
        /// lands at y 650.
        /// </summary>
        static byte[] Build(bool bookmark, params string[][] pages)
        {
            var b = new PdfDocumentBuilder();
            var font = b.AddStandard14Font(Standard14Font.Helvetica);
            foreach (string[] lines in pages)
            {
                var page = b.AddPage(595, 842);
                for (int i = 0; i < lines.Length; i++)
                    page.AddText(lines[i], 12, new UglyToad.PdfPig.Core.PdfPoint(72, 700 - 50 * i), font);
                // A page whose first line holds "://" gets a link over the whole page, aimed at
                // that text.
                if (lines[0].Contains("://"))
                    page.AddLink(lines[0], new UglyToad.PdfPig.Core.PdfRectangle(0, 0, 595, 842));
            }
            // One top-level bookmark, "Second", that opens page 2 fitted to the window.
            if (bookmark)
                b.Bookmarks = new Bookmarks(new BookmarkNode[] { new DocumentBookmarkNode("Second", 0,
                    new ExplicitDestination(2, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new BookmarkNode[0]) });
            return b.Build();
        }
    }

    // Serves one document over HTTP on 127.0.0.1 at a free port; Request: the method and path it was asked.
    sealed class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Url;
        public string Request;

        public Server(byte[] body)
        {
            // Binding port 0 lets the system pick a free port, which the HTTP listener reuses
            // after the probe stops.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            // Serves exactly one request; the empty catch lets Dispose close the listener under a
            // waiting GetContext without an unhandled exception.
            new Thread(() =>
            {
                try
                {
                    var c = listener.GetContext();
                    // Written on the background thread; LoadUrl reads it after the load call
                    // returns.
                    Request = c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath;
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
                catch { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Close();
    }
}
