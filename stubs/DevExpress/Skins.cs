// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
using System;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string ActiveSkinName { get; private set; } = "Visual Studio 2013 Light";
        // Dark skins paint the ribbon and the viewer dark.
        internal bool IsDark => ActiveSkinName.Contains("Dark") || ActiveSkinName.Contains("Black");
        internal event EventHandler StyleChanged;

        public void SetSkinStyle(string skinName)
        {
            ActiveSkinName = skinName;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        public static void DisableFormSkins()
        {
            AllowFormSkins = false;
        }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        // The skins this stand-in knows: the project's SkinStyles.
        internal static readonly string[] Skins =
        {
            "DevExpress Style", "DevExpress Dark Style", "Office 2016 Colorful", "Office 2016 Dark",
            "Office 2016 Black", "Office 2013 White", "Office 2013 Dark Gray", "Office 2013 Light Gray",
            "Office 2010 Blue", "Office 2010 Black", "Office 2010 Silver", "Visual Studio 2013 Blue",
            "Visual Studio 2013 Dark", "Visual Studio 2013 Light", "Seven Classic", "Visual Studio 2010"
        };

        public static void InitSkinPopupMenu(PopupMenu menu)
        {
            foreach (string skin in Skins)
            {
                BarButtonItem item = new BarButtonItem { Caption = skin };
                item.ItemClick += (s, e) => UserLookAndFeel.Default.SetSkinStyle(skin);
                menu.AddItem(item);
            }
        }

        /// <summary>
        /// useDefaultCustomSkins is ignored here; in DevExpress it decides whether the extra skins
        /// are offered in the gallery as well.
        /// </summary>
        public static void InitSkinGallery(RibbonGalleryBarItem gallery, bool useDefaultCustomSkins)
        {
            gallery.SkinNames = Skins;
        }
    }
}
