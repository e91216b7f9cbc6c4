// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public string GetDisplayText(object editValue)
        {
            return editValue?.ToString() ?? "";
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    // Shown by the ribbon as a check box with this Caption.
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = "";
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AllowGrayed { get; set; }
    }
}
