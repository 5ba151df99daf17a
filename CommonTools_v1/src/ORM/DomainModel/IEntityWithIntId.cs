/*
 * Exposes a read-only int identifier for entities keyed by integer.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.DomainModel
{
    public interface IEntityWithIntId
    {
        int Id { get; }
    }
}
