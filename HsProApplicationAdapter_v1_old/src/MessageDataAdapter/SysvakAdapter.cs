/*
 * Hands a MsgHead message to the Sysvak adapter named by messageType. Each adapter does its work
 * in its constructor, so the new instance is discarded.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public class SysvakAdapter
    {
        /// <summary>
        /// The session, connectionString, provider and log are forwarded unchanged to whichever
        /// adapter is chosen.
        /// </summary>
        public SysvakAdapter(IMsgHeadHandler msgHeadHandler, NHibernate.ISession session, string messageType, string connectionString, string provider, ILog log)
        {
            try
            {
                // These are exact, case-sensitive matches checked independently of each other; an
                // unrecognised messageType does nothing.
                if (messageType == "SysvakKodeverkResponseHandler")
                {
                    new SysvakKodeverkResponseAdapter(msgHeadHandler, session, connectionString, provider, log);
                }
                if (messageType == "SysvakSokResponseHandler")
                {
                    new SysvakSokResponseAdapter(msgHeadHandler, session, connectionString, provider, log);
                }
                if (messageType == "SysvakHendelseResponseHandler")
                {
                    new SysvakHendelseResponseAdapter(msgHeadHandler, session, connectionString, provider, log);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
