//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (blank placeholder images).
//------------------------------------------------------------------------------
namespace ZennoTor.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("ZennoTor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ERR_CONTENT
        {
            get { return ResourceManager.GetString("ERR_CONTENT", resourceCulture); }
        }

        internal static System.Drawing.Bitmap account_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("account_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap back_arrow_36_hover
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("back_arrow_36_hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap back_arrow_36_nomal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("back_arrow_36_nomal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap back_arrow_36_press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("back_arrow_36_press", resourceCulture); }
        }

        internal static System.Drawing.Bitmap close_hover_18
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close_hover_18", resourceCulture); }
        }

        internal static System.Drawing.Bitmap close_nomal_18
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close_nomal_18", resourceCulture); }
        }

        internal static System.Drawing.Bitmap close_press_18
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close_press_18", resourceCulture); }
        }

        internal static System.Drawing.Bitmap game_btn_bg_80_100
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("game_btn_bg_80_100", resourceCulture); }
        }

        internal static System.Drawing.Bitmap game_default_48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("game_default_48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap load_16_p0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("load_16_p0", resourceCulture); }
        }

        internal static System.Drawing.Bitmap load_16_p100
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("load_16_p100", resourceCulture); }
        }

        internal static System.Drawing.Bitmap load_16_p25
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("load_16_p25", resourceCulture); }
        }

        internal static System.Drawing.Bitmap load_16_p50
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("load_16_p50", resourceCulture); }
        }

        internal static System.Drawing.Bitmap load_16_p75
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("load_16_p75", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap main_menu_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_menu_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pwd_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pwd_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh_alph_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh_alph_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh_hover_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh_hover_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh_monal_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh_monal_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh_press_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh_press_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap rocket_monal_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rocket_monal_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap search
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("search", resourceCulture); }
        }

        internal static System.Drawing.Bitmap search_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("search_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap settings_hover_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings_hover_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap settings_monal_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings_monal_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap settings_press_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings_press_24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap signal_16_0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signal_16_0", resourceCulture); }
        }

        internal static System.Drawing.Bitmap signal_16_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signal_16_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap signal_16_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signal_16_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap signal_16_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signal_16_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap signal_16_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signal_16_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap speed_200_25
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("speed_200_25", resourceCulture); }
        }

        internal static System.Drawing.Bitmap star_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("star_gray", resourceCulture); }
        }

        internal static System.Drawing.Bitmap star_yellow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("star_yellow", resourceCulture); }
        }
    }
}
