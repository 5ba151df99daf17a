/*
 * Wraps a FatalAndNegativeAppRecException together with the application receipts found, and reuses
 * its message.
 */
namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon.Exceptions {
    using System;
    using System.Collections.Generic;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

    /// <summary>
    /// If there was a negative AppRec found in an inlcusive AppRec.
    /// </summary>
    public class NegativeAppRecBubblerException : Exception {

        public List<ApplicationReceipt> AppRecs { get; private set; }

        public NegativeAppRecBubblerException(List<ApplicationReceipt> r, FatalAndNegativeAppRecException inner)
            : base(inner.Message, inner) {
            this.AppRecs = r;
        }

        /// <summary>
        /// Hides Exception.InnerException with a typed version. The cast holds because the
        /// constructor is the only place the inner exception is set. Code that holds this object as
        /// a plain Exception gets the untyped property.
        /// </summary>
        new public FatalAndNegativeAppRecException InnerException {
            get {
                return (FatalAndNegativeAppRecException)base.InnerException;
            }
        }
    }
}
