// Stand-in for DevExpress (see README): skins and look and feel, which only keep their values.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        // The application-wide look and feel that DefaultLookAndFeel sets.
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        private string skinName = "Caramel";
        private bool useDefaultLookAndFeel = true;

        /// <summary>
        /// The skin name raises StyleChanged but paints nothing, unlike DevExpress.
        /// </summary>
        public string SkinName
        {
            get { return skinName; }
            set { skinName = value; OnStyleChanged(); }
        }

        public bool UseDefaultLookAndFeel
        {
            get { return useDefaultLookAndFeel; }
            set { useDefaultLookAndFeel = value; OnStyleChanged(); }
        }

        public event EventHandler StyleChanged;

        internal void OnStyleChanged()
        {
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel
        {
            get { return UserLookAndFeel.Default; }
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static readonly SkinManager Default = new SkinManager();

        // The skins the program knows; the first is the default.
        private static readonly string[] skinNames = { "Caramel", "Money Twins", "Lilian", "The Asphalt World", "iMaginary", "Black", "Blue" };

        public static bool AllowFormSkins { get; private set; }

        public static bool AllowMdiFormSkins { get; private set; }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        // Vista is Windows 6.0.
        public static void EnableFormSkinsIfNotVista()
        {
            AllowFormSkins = Environment.OSVersion.Version.Major < 6;
        }

        public static void EnableMdiFormSkins()
        {
            AllowMdiFormSkins = true;
        }

        /// <summary>
        /// Checks only this fixed list, not the skins registered with DevExpress; any other name
        /// gives the first.
        /// </summary>
        public string GetValidSkinName(string skinName)
        {
            return Array.IndexOf(skinNames, skinName) >= 0 ? skinName : skinNames[0];
        }
    }
}
