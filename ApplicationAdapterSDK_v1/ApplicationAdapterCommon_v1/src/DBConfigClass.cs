using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1
{
    /// <summary>
    /// The DBConfig element of an adapter's configuration file, read with XmlSerializer.
    /// </summary>
    [Serializable]
    public class DBConfigClass
    {
    }
}
