/*
 * Declares a factory that builds the process handler for a given stage and message leaf with
 * backend, inserter and log, and can clone itself.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IProcessFactory {
        IMessageProcess CreateProcessHandler(enumProcessStage stage, IMessageLeaf messageLeaf, IBusinessLayer backend, IMessageInserter messageInserter, LogOutputStringBuilder.Wrapper log);
        IProcessFactory Clone();
    }
}
