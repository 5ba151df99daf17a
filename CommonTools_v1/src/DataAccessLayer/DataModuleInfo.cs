using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// One registered module, the version its database holds and the scripts that bring it to
    /// the version the module requires.
    /// </summary>
    public class DataModuleInfo
    {
        public IDataLayerBase DataClass { get; set; }

        public string CurrentModuleVersion { get; set; }

        public List<VersionJump> UpdatePath { get; set; }
    }
}
