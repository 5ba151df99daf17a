namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.DomainModel
{
    using System.Collections.Generic;
    using System.Reflection;

    public interface IEntityWithTypedId<IdT>
    {
        IdT Id { get; }
        /// <summary>
        /// A transient entity has no persisted Id yet, so equality must fall back to
        /// GetSignatureProperties.
        /// </summary>
        bool IsTransient();

        /// <summary>
        /// To support non-ID equality checking for transient entities.
        /// </summary>
        IEnumerable<PropertyInfo> GetSignatureProperties();
    }
}
