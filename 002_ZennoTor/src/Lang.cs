namespace ZennoTor
{
    /// <summary>
    /// Texts of the message boxes.
    /// </summary>
    public static class CommonStrings
    {
        public static string Hints = "提示";
        public static string OK = "确定";
        public static string Cancel = "取消";
        public static string Retry = "重试";
        public static string Abort = "中止";
        public static string Ignore = "忽略";
        public static string Yes = "是";
        public static string No = "否";
    }

    /// <summary>
    /// Texts looked up by key; an unknown key gives the key itself.
    /// </summary>
    public static class Lang
    {
        private static readonly System.Collections.Generic.Dictionary<string, string> texts = new System.Collections.Generic.Dictionary<string, string>()
        {
            { "Default", "默认" },
            { "Error41", "未获取到登录信息，请重新登录" },
            { "Error42", "加载服务器列表失败" },
            { "Error43", "没有可用的服务器" }
        };

        public static string Get(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
