namespace Core.Resource
{
    public static class Strings
    {
        /// <summary>
        /// Name of the log4net logger the programs write to.
        /// </summary>
        public const string logger = "ZennoTor";
    }
}
