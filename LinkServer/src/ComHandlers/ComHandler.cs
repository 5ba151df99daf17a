/*
 * Maps an adapter's protocol type to the object that reads messages in from it or writes messages
 * out to it. GetInputHandler and GetOutputHandler each switch on the protocol type. Some types get
 * a concrete handler, some get null, meaning no handler for that direction, and values that are
 * not listed throw. CustomA and CustomB are passed to a factory that must first be set through the
 * write-only CustomFactory property; until then they also yield null.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class ComHandler
    {
        /// <summary>
        /// Shared by both lookups and stays null until CustomFactory is assigned.
        /// </summary>
        protected static ICustomComHandlerFactory _customFactory = null;
        public static IInputHandler GetInputHandler(IInputEndpoint inputEndpoint, IBusinessFactory backendFactory)
        {
            switch (inputEndpoint.Adapter.ProtocolType)
            {
                case enumProtocolType.HDD:
                    
                    // HDD is the only handler here that is given the business factory. HsPro and
                    // EDIStor handlers are built here from the endpoint and in GetOutputHandler
                    // from the adapter satellite.
                    return new HDDHandler(inputEndpoint, backendFactory);
                case enumProtocolType.POP3:
                    return new POP3Handler(inputEndpoint);
                case enumProtocolType.NoarkExchange:
                case enumProtocolType.IMAP:
                case enumProtocolType.FTP:
                case enumProtocolType.SMTP:
                case enumProtocolType.Profil:
                case enumProtocolType.BUPData:
                case enumProtocolType.OpusDocuBizz:
                case enumProtocolType.INVALID:
                // Web service integrations and the Noark server receive through their hosts.
                case enumProtocolType.WebService:
                case enumProtocolType.NoarkServer:
                    return null;
                case enumProtocolType.HsPro:
                    return new HsProESamHandler(inputEndpoint);
                case enumProtocolType.EDIStor:
                    return new EDIStorHandler(inputEndpoint);
                case enumProtocolType.CustomA:
                case enumProtocolType.CustomB:
                    if (_customFactory == null)
                    {
                        return null;
                    }

                    return _customFactory.GetInputHandler(inputEndpoint);
                default:
                    // OpusDocuBizzWs is one protocol type absent from this switch and ends here.
                    throw new Exception(string.Format("Unknown protocol type when creating input handler: {0}", inputEndpoint.Adapter.ProtocolType));
            }
        }
        
        /// <summary>
        /// Each case passes the protocol's own satellite settings to the handler constructor, such
        /// as AdapterBUPData for BUPData or AdapterFtp for EDIStor. The BUPData and OpusDocuBizzWs
        /// constructors throw InvalidConfigurationException when those settings are null.
        /// </summary>
        public static IOutputHandler GetOutputHandler(ULAdapterSatellite adapter, IBusinessFactory backendFactory)
        {
            switch (adapter.ProtocolType)
            {
                case enumProtocolType.HDD:
                    return new HDDHandler(adapter.AdapterHdd, backendFactory);
                case enumProtocolType.SMTP:
                    return new SMTPHandler(adapter.AdapterSmtp);
                case enumProtocolType.NoarkExchange:
                    return new NoarkHandler(adapter.AdapterNoarkExchange);
                case enumProtocolType.HsPro:
                    return new HsProESamHandler(adapter.AdapterHsPro);
                case enumProtocolType.Profil:
                    return new ProfilESamHandler(adapter.AdapterProfil);
                case enumProtocolType.BUPData:
                    return new BUPDataESamHandler(adapter.AdapterBUPData);
                case enumProtocolType.OpusDocuBizz:
                    return new OpusESamHandler(adapter.AdapterOpus);
                case enumProtocolType.OpusDocuBizzWs:
                    return new OpusWsESamHandler(adapter.AdapterOpusWs);
                case enumProtocolType.EDIStor:
                    return new EDIStorHandler(adapter.AdapterFtp);
                case enumProtocolType.FTP:
                case enumProtocolType.POP3:
                case enumProtocolType.INVALID:
                    return null;
                case enumProtocolType.CustomA:
                case enumProtocolType.CustomB:
                    if (_customFactory == null)
                    {
                        return null;
                    }

                    return _customFactory.GetOutputHandler(adapter);
                default:
                    // IMAP, WebService and NoarkServer are handled in GetInputHandler but are not
                    // listed here, so they throw.
                    throw new Exception(string.Format("Unknown protocol type when creating output handler: {0}", adapter.ProtocolType));
            }
        }

        public static ICustomComHandlerFactory CustomFactory
        {
            set { _customFactory = value; }
        }
    }
}
