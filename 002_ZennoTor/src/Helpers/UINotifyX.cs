namespace ZennoTor.Helpers
{
    /// <summary>
    /// Keys and messages of the "my games" bar.
    /// </summary>
    public static class UINotifyX
    {
        public const string MyGameManage_CacheKey = "MyGames";
        public const string MyGameManage_FavoriteGames = "FavoriteGames";
        public const string MyGameManage_Notify3 = "游戏编号为空";
        public const string MyGameManage_Notify4 = "gameIcon.";
        public const string MyGameManage_Notify5 = "未设置图标下载地址";
        public const string MyGameManage_Notify6 = "图标文件";
        public const string MyGameManage_Notify7 = "不存在";
        public const string MyGameManage_FileIconPath = "icons/";
        public const string MyGameManage_IconSuffix = ".png";
        public const string MyGameManage_CDNHost = "CDNHost";

        public static class MsgStrings
        {
            public const string MyGameManage_MyGameManage = "游戏列表控件不能为空";
        }
    }

    public static class Setting
    {
        /// <summary>Section of the app settings that holds the program's own addresses.</summary>
        public const string SYSTEM_APP = "app";
    }
}
