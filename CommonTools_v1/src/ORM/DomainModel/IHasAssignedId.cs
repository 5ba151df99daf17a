/*
 * Lets a caller set an entity's identifier explicitly, of any type IdT.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.DomainModel
{
    public interface IHasAssignedId<IdT>
    {
        void SetAssignedIdTo(IdT assignedId);
    }
}
