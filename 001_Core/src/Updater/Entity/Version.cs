using System.Collections.Generic;

namespace Updater.Entity
{
    /// <summary>One version of the update config: its base data and the files that lead to it.</summary>
    public class Version
    {
        public VerBase VerBase { get; set; } = new VerBase();
        public List<FileItem> Files { get; set; } = new List<FileItem>();
    }
}
