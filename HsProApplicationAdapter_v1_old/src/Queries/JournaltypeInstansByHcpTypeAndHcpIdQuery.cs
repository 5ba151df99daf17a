/*
 * Builds an NHibernate criteria that selects JournaltypeInstans rows by HcpType and HcpId, using
 * the values set on the two properties.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries
{
    public class JournaltypeInstansByHcpTypeAndHcpIdQuery : IQuery
    {
        private string _hcpId;
        private string _hcpType;

        public string HcpId
        {
            get { return _hcpId; }
            set { _hcpId = value; }
        }

        public string HcpType
        {
            get { return _hcpType; }
            set { _hcpType = value; }
        }

        /// <summary>
        /// Both conditions must hold. Like behaves as an exact match unless a value contains the
        /// wildcards % or _.
        /// </summary>
        public ICriteria GetQuery(ISession session)
        {
            return session.CreateCriteria<JournaltypeInstans>()
                .Add(Restrictions.Like("HcpType", _hcpType))
                .Add(Restrictions.Like("HcpId", _hcpId));
        }
    }
}
