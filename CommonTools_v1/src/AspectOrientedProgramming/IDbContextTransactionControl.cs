namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming
{
    /// <summary>
    /// A data context whose pending changes TransactionScopeAspect writes before it completes the
    /// transaction.
    /// </summary>
    public interface IDbContextTransactionControl
    {
        void Flush();
    }
}
