/*
 * Puts the control inside a host window given by its handle, then sizes and shows it. A WinForms
 * control in this process takes it as a child; any other window gets it through Win32 SetParent.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELROFEN.PdfViewerNet
{
    // A UserControl that places itself in a host window (an APL form) given by its handle.
    [ComVisible(false)]
    public class EmbeddableUserControl : UserControl
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public bool IsHosted { get; private set; }

        public void EmbedIn(IntPtr parent, int top, int left, int height, int width)
        {
            Control host = Control.FromHandle(parent);
            if (host != null)
                host.Controls.Add(this);
            else
                SetParent(Handle, parent);
            MoveTo(top, left, height, width);
            Show();
            IsHosted = true;
        }

        public void MoveTo(int top, int left, int height, int width)
        {
            // Example: MoveTo(10, 20, 300, 400) gives x 20, y 10, width 400 and height 300.
            Bounds = new Rectangle(left, top, width, height);
        }
    }
}
