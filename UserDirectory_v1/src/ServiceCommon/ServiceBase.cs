using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon
{
    /// <summary>
    /// Base of the WCF services: the caller (set by OperationInvokerAttribute before each
    /// operation) and the business layer, built on first use from the connection string in the
    /// registry (DBConfigHelper) and disposed with the per-call instance.
    /// </summary>
    public abstract class ServiceBase<TBL> : IServiceBase, IDisposable
        where TBL : class, IBusinessLayerBase
    {
        private TBL _bl;

        protected TBL BL
        {
            get
            {
                if (_bl == null)
                {
                    _bl = (TBL)Activator.CreateInstance(typeof(TBL), UserDirectory.GetConnectionString());
                }
                return _bl;
            }
        }

        public User User { get; set; }
        public Org Org { get; set; }
        public Session Session { get; set; }

        public void Dispose()
        {
            if (_bl != null)
            {
                _bl.Dispose();
                _bl = null;
            }
        }
    }
}
