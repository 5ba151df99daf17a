/*
 * Declares one processing step, where ProcessMessage runs it, ProcessStage reports its stage and
 * OutgoingMessages gives a list of ints.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IMessageProcess {

        void ProcessMessage();
        enumProcessStage ProcessStage { get;  }
        List<int> OutgoingMessages { get; }
    }
}
