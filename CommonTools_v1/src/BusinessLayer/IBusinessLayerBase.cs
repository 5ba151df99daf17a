using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    /// <summary>
    /// A business layer that owns a data layer; disposing it disposes the data layer.
    /// </summary>
    public interface IBusinessLayerBase : IDisposable
    {
        void SetConnectionString(string connectionString);
    }
}
