/*
 * Declares wrapping a payload into an envelope of a chosen type with subject, conversation id,
 * message type and new satellites, returning the result through an out parameter.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IEnveloper {
        void Envelope(string subject,string conversationId,
                      PayloadMessage payload, List<ULMessageInfoSatellite> newSatellites,
                      enumEnvelopeType envelopeType, string messageType,
                      out EnvelopedMessage envelopedMessage);
    }
}
