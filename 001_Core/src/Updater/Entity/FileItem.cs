using System;

namespace Updater.Entity
{
    /// <summary>
    /// One file of a version: Op is the operation's label as the update config gives it
    /// (see UpdateHelper.Operations), LocalFileName the path under the program folder,
    /// RemoteFileName the address to fetch (relative to VerBase.RootUrl) or, for a move or
    /// rename, the new path.
    /// </summary>
    public class FileItem : ICloneable
    {
        public string Op { get; set; }
        public string LocalFileName { get; set; }
        public string RemoteFileName { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
