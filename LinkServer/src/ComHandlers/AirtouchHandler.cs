/*
 * Keeps one AirtouchHandler per integration id in a static registry shared by the whole process.
 * AddHandler creates and stores a handler only the first time an id is seen, GetHandler looks one
 * up, Handlers exposes the stored ones, and ClearHandlers empties the registry so that later
 * AddHandler calls build new handlers.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class AirtouchHandler : AirtouchBase
    {
        private static readonly Dictionary<int, AirtouchHandler> _handlers = new Dictionary<int, AirtouchHandler>();
        public int IntegrationId { get; private set; }

        private AirtouchHandler(ULSMSProviderSettingsAirtouch settings, int integrationId) : base(settings)
        {
            IntegrationId = integrationId;
        }

        public static IEnumerable<AirtouchHandler> Handlers
        {
            get { return _handlers.Values; }
        }
        /// <summary>
        /// Returns null rather than throwing for an id that was never added.
        /// </summary>
        public static AirtouchHandler GetHandler(int integrationId)
        {
            if (!_handlers.ContainsKey(integrationId))
            {
                return null;
            }

            return _handlers[integrationId];
        }

        /// <summary>
        /// If the id is already registered, the settings passed in are ignored and the existing
        /// handler is returned unchanged.
        /// </summary>
        public static AirtouchHandler AddHandler(ULSMSProviderSettingsAirtouch settings, int integrationId)
        {
            if (!_handlers.ContainsKey(integrationId))
            {
                var airtouchESamHandler = new AirtouchHandler(settings, integrationId);
                _handlers.Add(integrationId, airtouchESamHandler);
            }

            return _handlers[integrationId];
        }

        public static void ClearHandlers()
        {
            _handlers.Clear();
        }
    }
}
