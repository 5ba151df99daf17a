/*
 * Keeps one SMS gateway handler per integration id in a static registry. AddHandler builds a
 * handler on the first use of an id and returns the stored one afterwards, GetHandler looks one
 * up, Handlers exposes all of them and ClearHandlers empties the registry. The private constructor
 * means handlers exist only through AddHandler.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class PSWinComHandler : PSWinComBase
    {
        public int IntegrationId { get; private set; }

        #region Static stuff
        private static readonly Dictionary<int, PSWinComHandler> _handlers = new Dictionary<int, PSWinComHandler>();

        public static IEnumerable<PSWinComHandler> Handlers
        {
            get
            { 
                // A live view of the dictionary values, so it reflects later additions and
                // ClearHandlers.
                return _handlers.Values;
            }
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public static PSWinComHandler GetHandler(int integrationId)
        {
            if (!_handlers.ContainsKey(integrationId))
            {
                return null;
            }

            return _handlers[integrationId];
        }

        /// <summary>
        /// When the id is already registered, the new settings are ignored and the existing handler
        /// is returned.
        /// </summary>
        public static PSWinComHandler AddHandler(ULSMSProviderSettingsPsWinCom settings, int integrationId)
        {
            if (!_handlers.ContainsKey(integrationId))
            {
                var psWinComHandler = new PSWinComHandler(settings, integrationId);

                _handlers.Add(integrationId, psWinComHandler);
            }

            return _handlers[integrationId];
        }

        public static void ClearHandlers()
        {
            _handlers.Clear();
        }
        #endregion

        #region Constructors

        private PSWinComHandler(ULSMSProviderSettingsPsWinCom settings, int integrationId) : base(settings)
        {
            IntegrationId = integrationId;
        }
        #endregion
    }
}
