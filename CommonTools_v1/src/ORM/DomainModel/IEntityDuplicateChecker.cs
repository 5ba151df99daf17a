/*
 * Reports whether a duplicate of the given entity exists, for any identifier type.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.DomainModel
{
    public interface IEntityDuplicateChecker
    {
        bool DoesDuplicateExistWithTypedIdOf<IdT>(IEntityWithTypedId<IdT> entity);
    }
}
