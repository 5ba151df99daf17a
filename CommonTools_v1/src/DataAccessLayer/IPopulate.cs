/*
 * Declares copying values between a database object and a business-layer object, both ways.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    public interface IPopulate<DB, BL> where DB : class where BL : class, new()
    {
        void populateFromBL(BL ms);
        void populateToBL(BL ms);
    }
}
