/*
 * Builds an unexecuted criteria for JournaltypeInstans rows by HcpType and HcpId together. As in
 * HsKomConfigByIdAndTypeQuery, both values are passed to SQL LIKE as given, so they match exactly
 * unless they contain % or _ wildcards.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class JournaltypeInstansByHcpTypeAndHcpIdQuery : IQuery
    {
        private string _hcpId;
        private string _hcpType;

        public string HcpId
        {
            set {_hcpId = value; }
            get { return _hcpId; }
        }

        public string HcpType
        {
            set { _hcpType = value; }
            get { return _hcpType; }
        }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof (JournaltypeInstans));
            result.Add(Restrictions.Like("HcpType", _hcpType));
            result.Add(Restrictions.Like("HcpId", _hcpId));
            return result;
        }

    }
}
