/*
 * Declares a disposable input source whose GetMessages passes incoming messages to the given
 * inserter, using the business layer and log, and returns an int.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IInputHandler : IDisposable {
        int  GetMessages(IMessageInserter messageInserter, IBusinessLayer backend, ILog log);
        bool RunImmediately { get; set; }
    }
}
