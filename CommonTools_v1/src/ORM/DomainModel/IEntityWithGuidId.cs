/*
 * Exposes a read-only Guid identifier for entities keyed by Guid.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.DomainModel
{
    using System;
    
    public interface IEntityWithGuidId
    {
        Guid Id { get; }
    }
}
