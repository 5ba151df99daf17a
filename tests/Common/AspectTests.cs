/*
 * Checks two class-level aspects on ContextBoundObject subclasses: one runs each method inside its
 * own transaction scope, and the other refuses denied return types on the methods marked for it.
 * Each nested service class exists only to carry the attribute under test, and each test calls its
 * methods from outside the object so the aspect sees the call.
 */
using System;
using System.IO;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming.Aspects;
using Xunit;

namespace Tests.Common
{
    public class AspectTests
    {
        /// <summary>
        /// With AllMethods every public call gets the scope, so CurrentTransactionId finds an
        /// ambient transaction even though it opens none itself.
        /// </summary>
        [TransactionScopeAspect(enumAspectTarget.AllMethods)]
        public class TransactionalService : ContextBoundObject
        {
            public string CurrentTransactionId()
            {
                return Transaction.Current == null ? null : Transaction.Current.TransactionInformation.LocalIdentifier;
            }

            public void Fail(Action<Transaction> seen)
            {
                seen(Transaction.Current);
                throw new InvalidOperationException("fail");
            }
        }

        [DenyReturnTypeAspect(enumAspectTarget.OnlyDecoratedMethods)]
        public class GuardedService : ContextBoundObject
        {
            [UseDenyReturnTypeAspect(DenyTypes = new[] { typeof(Stream) })]
            public object Get(bool stream)
            {
                return stream ? (object) new MemoryStream() : "text";
            }

            public object Unchecked()
            {
                return new MemoryStream();
            }
        }

        [Fact]
        public void TransactionScopeAspectWrapsEachCallAndRollsBackOnFailure()
        {
            var service = new TransactionalService();
            Assert.NotNull(service.CurrentTransactionId());

            Transaction inCall = null;
            // Transaction.Current is read and cloned inside the call so its status can still be
            // checked after the call has ended; it is Aborted because the exception kept the scope
            // from completing.
            Assert.Throws<InvalidOperationException>(() => service.Fail(t => inCall = t.Clone()));
            Assert.Equal(TransactionStatus.Aborted, inCall.TransactionInformation.Status);
        }

        [Fact]
        public void DenyReturnTypeAspectRefusesDeniedTypesOnMarkedMethodsOnly()
        {
            var service = new GuardedService();
            Assert.Equal("text", service.Get(false));
            var e = Assert.ThrowsAny<Exception>(() => service.Get(true));
            Assert.Contains("denied", e.Message);
            // Unchecked has no UseDenyReturnTypeAspect, so under OnlyDecoratedMethods its
            // MemoryStream passes through untouched.
            Assert.IsType<MemoryStream>(service.Unchecked());
        }
    }
}
