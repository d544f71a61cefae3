using System.Collections.Generic;
using System.Linq;
using Core.Common;

namespace Updater.Entity
{
    public class Versions : List<Version>
    {
        /// <summary>The version with the highest VersionNum, or null when there is none.</summary>
        public Version GetLastVersion()
        {
            return this.OrderByDescending(v => Utility.ConvertVersionToDecimal(v.VerBase.VersionNum)).FirstOrDefault();
        }
    }
}
