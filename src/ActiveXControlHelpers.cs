using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELROFEN.PdfViewerNet
{
    internal static class ActiveXControlHelpers
    {
        internal static int GetOleColorFromColor(Color color) { return ColorTranslator.ToOle(color); }

        internal static Color GetColorFromOleColor(int oleColor) { return ColorTranslator.FromOle(oleColor); }

        // The handler on LostFocus of the control, of its children and of children added later.
        internal static void WireUpHandlers(Control control, EventHandler handler)
        {
            if (control == null)
                return;
            control.LostFocus += handler;
            control.ControlAdded += (s, e) => WireUpHandlers(e.Control, handler);
            foreach (Control child in control.Controls)
                WireUpHandlers(child, handler);
        }

        // Once the focus has left the control (the host does not tell WinForms), validate it.
        internal static void HandleFocus(UserControl control)
        {
            if (!control.ContainsFocus)
                control.ValidateChildren();
        }
    }
}
