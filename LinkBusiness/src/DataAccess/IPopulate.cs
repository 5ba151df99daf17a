/*
 * Declares copying between a DB type and a UL type in both directions.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public delegate object CacheManagerDelegate();

    public interface IPopulate<DB,UL> where DB:class where UL:class, new()
    {
        void populateFromUL(UL ms);
        void populateToUL(UL ms);
    }
}
