using System;
using System.IO;
using System.Windows.Forms;

namespace WELROFEN.PdfViewerNet
{
    // One-time WinForms setup for a control created by a non-.NET host (APL over COM).
    internal static class WinFormsSetup
    {
        // Held by the constructor while it builds the control.
        internal static readonly object CreateGate = new object();
        private static bool ready;

        internal static void Ensure()
        {
            lock (CreateGate)
            {
                if (ready)
                    return;
                ready = true;
                Application.EnableVisualStyles();
            }
        }

        // APL only sees a bare COM error: keep the exception in %TEMP%\WELROFEN.PdfViewerNet.log.
        internal static void LogCreateError(Exception ex)
        {
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "WELROFEN.PdfViewerNet.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
            }
            catch { }
        }
    }
}
