/*
 * Declares unwrapping an enveloped message with a list of satellites, handing back the deenveloped
 * message through an out parameter.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IDeenveloper {
        void Deenvelope(EnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites, out DeenvelopedMessage deenvelopedMessage);
    }
}
