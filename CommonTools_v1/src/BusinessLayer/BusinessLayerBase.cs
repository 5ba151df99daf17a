/*
 * Serves as the base for business classes that each own one data-layer object, created by
 * reflection and pointed at a connection string. It also hands out transaction scopes with the
 * ReadCommitted isolation level.
 */
using System;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    public abstract class BusinessLayerBase<DATA_LAYER_CLASS> : IBusinessLayerBase
        where DATA_LAYER_CLASS : class, IDataLayerBase
    {
        protected DATA_LAYER_CLASS DL;
        protected string ConnectionString;

        protected BusinessLayerBase(string connectionString)
        {
            ConnectionString = connectionString;
            // Passes a single null constructor argument, so DATA_LAYER_CLASS needs a public
            // one-parameter constructor accepting null; the connection is set afterwards.
            DL = (DATA_LAYER_CLASS)Activator.CreateInstance(typeof(DATA_LAYER_CLASS), new object[] { null });
            DL.SetConnection(connectionString);
        }

        public virtual void Dispose()
        {
            CommonAssert.AssertDisposed(ref DL);
        }

        /// <summary>
        /// The caller owns the returned scope and must Complete and Dispose it; Required joins an
        /// existing ambient transaction.
        /// </summary>
        public TransactionScope TX()
        {
            return new TransactionScope(TransactionScopeOption.Required, new TransactionOptions()
            {
                IsolationLevel = IsolationLevel.ReadCommitted
            });
        }

        /// <summary>
        /// Updates the field and the data layer together so they stay in step.
        /// </summary>
        public void SetConnectionString(string connectionString)
        {
            ConnectionString = connectionString;
            DL.SetConnection(connectionString);
        }
    }
}
