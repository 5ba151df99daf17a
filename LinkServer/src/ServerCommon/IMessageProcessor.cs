/*
 * Declares the processing driver, which can process everything, process one message by id, list
 * available ids or process a given list, mostly keyed by a master-machine flag.
 */
using System.Collections.Generic;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IMessageProcessor {
        void               ProcessAllMessages(bool isMasterMachine);
        List<int>          ProcessMessage(int messageId);
        IEnumerable<int>   GetMessagesAvailableForProcessing(bool isMasterMachine);
        void               ProcessMessagesStartParam(bool isMasterMachine, List<int> messageIds);

    }
}
