/*
 * Builds an unexecuted criteria for HsKomConfig rows matching both HcpType and HcpId. Both values
 * go into SQL LIKE unchanged, so without % or _ they match exactly, and with them they act as
 * wildcards. Both conditions must hold.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class HsKomConfigByIdAndTypeQuery : IQuery
    {
        private string _hcpType;
        private string _hcpId;

        public string HcpType
        {
            set { _hcpType = value; }
            get { return _hcpType; }
        }

        public string HcpId
        {
            set { _hcpId = value; }
            get { return _hcpId; }
        }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(HsKomConfig));
            result.Add(Restrictions.Like("HcpType", _hcpType));
            result.Add(Restrictions.Like("HcpId", _hcpId));
            return result;
        }
    }
}
