namespace Updater.Entity
{
    public class VerBase
    {
        public string VersionNum { get; set; }
        /// <summary>Address the version's files are fetched under.</summary>
        public string RootUrl { get; set; }
        /// <summary>Update notes shown beside the file list.</summary>
        public string Info { get; set; }
    }
}
