/*
 * Keeps one SMS link handler per integration id in a static registry. AddHandler builds a handler
 * the first time an id is seen and returns the stored one afterwards, GetHandler looks one up,
 * Handlers exposes all of them and ClearHandlers empties the registry. The private constructor
 * means handlers come only from AddHandler.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSLink;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class SMSLinkHandler : SMSLinkBase
    {
        public int IntegrationId { get; private set; }

        #region Static stuff
        private static readonly Dictionary<int, SMSLinkHandler> _handlers = new Dictionary<int, SMSLinkHandler>();

        public static IEnumerable<SMSLinkHandler> Handlers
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
        public static SMSLinkHandler GetHandler(int integrationId)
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
        public static SMSLinkHandler AddHandler(SMSLinkSettings settings, int integrationId)
        {
            if (!_handlers.ContainsKey(integrationId))
            {
                var psWinComHandler = new SMSLinkHandler(settings, integrationId);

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

        private SMSLinkHandler(SMSLinkSettings settings, int integrationId) : base(settings)
        {
            IntegrationId = integrationId;
        }
        #endregion
    }
}
