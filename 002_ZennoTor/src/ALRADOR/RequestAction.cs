namespace ZennoTor.ALRADOR
{
    /// <summary>
    /// The request a RemoteDataManage instance is answering.
    /// </summary>
    public enum RequestAction
    {
        None,
        GetGameList,
        GetServerList,
        GetServerLoadList,
        GetStartConfig,
        GetLoginSessionData,
        GetNotifyInfo,
        GetHostList
    }

    /// <summary>
    /// The stage of Intelligent's connect.
    /// </summary>
    public enum Status
    {
        Unknow,
        Ready,
        ChooseOptimalServer,
        ChooseConnMode,
        Connecting
    }

    /// <summary>
    /// A top-level window as WindowHelper lists it.
    /// </summary>
    public struct WindowInfo
    {
        public System.IntPtr hWnd;
        public string szWindowName;
        public string szClassName;
    }
}
