namespace Core.Net.Http
{
    using System;
    using System.ComponentModel;
    using System.Net;

    /// <summary>
    /// The WebClient-style events the Updater subscribes to. Their event arguments can only be
    /// made by WebClient, so a request made while they are subscribed goes through one; it raises
    /// them on the caller's SynchronizationContext (a form's UI thread) with the caller's user state.
    /// </summary>
    public partial class HttpHelper
    {
        public event DownloadStringCompletedEventHandler DownStringCompleted;
        public event AsyncCompletedEventHandler DownFileComplete;
        public event DownloadProgressChangedEventHandler DownProgressChanged;

        private WebClient NewWebClient()
        {
            WebClient wc = new WebClient() { Encoding = this.DefaultEncoding };
            wc.DownloadStringCompleted += (s, e) => DownStringCompleted?.Invoke(this, e);
            wc.DownloadFileCompleted += (s, e) => DownFileComplete?.Invoke(this, e);
            wc.DownloadProgressChanged += (s, e) => DownProgressChanged?.Invoke(this, e);
            return wc;
        }
    }
}
