using System;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Transactions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming.Aspects
{
    /// <summary>
    /// Runs each intercepted call in a ReadCommitted TransactionScope that is completed on success
    /// and rolled back on failure.
    /// </summary>
    public class TransactionScopeAspectAttribute : AspectAttribute
    {
        /// <summary>
        /// Allows you to turn off the use of transaction scopes for the aspect.<br/>
        /// Perhaps in a web based application, the transaction scope subsystem fails because it uses MSMQ.<br/>
        /// Setting this to true will disable the creation of the transaction scope and the aspect will instead be complete no-op.
        /// </summary>
        public static bool DisableTransactionScope
        {
            // Static, so switching it affects every instance of the aspect in the process at once.
            get { return TransactionScopeAspect.DisableTransactionScopeInternal; }
            set { TransactionScopeAspect.DisableTransactionScopeInternal = value; }
        }

        public static IDbContextTransactionControl DbContextTransactionControl
        {
            set { TransactionScopeAspect.DbContext = value; }
        }

        public TransactionScopeAspectAttribute(enumAspectTarget aspectTarget)
            : base(typeof(TransactionScopeAspectAttribute), typeof(TransactionScopeAspect), aspectTarget, typeof(UseTransactionScopeAttribute))
        {
        }

        public class TransactionScopeAspect : AspectBase
        {
            /// <summary>
            /// Slot where the scope is kept in the logical call context between Begin and the later
            /// hooks.
            /// </summary>
            private const string CallContextDataKey = "TransactionScopeKey";

            public static bool DisableTransactionScopeInternal { get; set; }
            internal static IDbContextTransactionControl DbContext  { get; set; }

            public TransactionScopeAspect(IMessageSink next, Type remoteObjectType, enumAspectTarget aspectTarget, AspectAttribute theAttribute, Type targetMethodAttributeType)
                : base(next, remoteObjectType, aspectTarget, theAttribute, targetMethodAttributeType)
            {
            }

            protected override void Begin(ref IMethodCallMessage msg, Attribute methodDecorationAttribute)
            {
                if (DisableTransactionScopeInternal)
                    return;

                // Required joins an ambient transaction if one exists, so nested intercepted calls
                // share one transaction.
                var transactionScope = new TransactionScope(
                        TransactionScopeOption.Required,
                        new TransactionOptions
                        {
                            IsolationLevel = IsolationLevel.ReadCommitted
                        });

                msg.LogicalCallContext.SetData(CallContextDataKey, transactionScope);
            }

            protected override void End(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                if (DisableTransactionScopeInternal)
                    return;

                var transactionScope = (TransactionScope)msg.LogicalCallContext.GetData(CallContextDataKey);
                // Complete is called only while the transaction is still active. DbContext is
                // flushed first so pending changes are written inside the transaction.
                if (transactionScope != null && Transaction.Current.TransactionInformation.Status == TransactionStatus.Active)
                {
                    if (DbContext != null)
                    {
                        DbContext.Flush();
                    }
                    transactionScope.Complete();
                }
            }

            protected override void Failed(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                if (DisableTransactionScopeInternal)
                    return;

                // The transaction scope may not have been disposed yet. To avoid it affecting other parts of the application
                // (or other applications) while the transaction scope is being disposed, we will rollback the transaction here.

                if (Transaction.Current.TransactionInformation.Status == TransactionStatus.Active)
                {
                    // Rolls back at once instead of waiting for Dispose in Finally.
                    Transaction.Current.Rollback();
                }
            }

            protected override void Finally(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                if (DisableTransactionScopeInternal)
                    return;
                
                var transactionScope = (TransactionScope)msg.LogicalCallContext.GetData(CallContextDataKey);

                if (transactionScope != null)
                {
                    transactionScope.Dispose();
                }

                // The slot is freed so a later call on the same logical context never picks up a
                // disposed scope.
                msg.LogicalCallContext.FreeNamedDataSlot(CallContextDataKey);
            }
        }
    }

    public class UseTransactionScopeAttribute : Attribute
    {
    }
}
