// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
using System.Drawing;
using System.IO;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum ToolTipStyle { Default, Office2013 }

    public class ToolTipController
    {
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public ToolTipStyle ToolTipStyle { get; set; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipItem Footer { get; } = new ToolTipItem();
        public bool ShowFooterSeparator { get; set; }
    }

    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }

        // Nothing in this stand-in shows super tooltips.
        public void Setup(SuperToolTipSetupArgs args)
        {
        }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
    }
}

namespace DevExpress.Data.Utils
{
    public static class ImageTool
    {
        public static Image ImageFromStream(Stream stream)
        {
            return Image.FromStream(stream);
        }
    }
}
