/*
 * Declares a disposable sender that takes a message stream and its wrapper, returns application
 * receipts through an out list, and accepts an acceptInvalidSSN flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IOutputHandler : IDisposable {
        void               SendMessage(Stream messageStream, MessageLeafWrapper message, out List<ApplicationReceipt> applicationReceipts, ILog log, bool acceptInvalidSSN);
    }
}
