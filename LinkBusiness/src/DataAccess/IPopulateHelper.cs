namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Moves values between an entity and its UL class through the entity's IPopulate members.
    /// </summary>
    public static class IPopulateHelper
    {
        /// <summary>
        /// Fills db from ms and returns db, so a new entity can be built in one expression.
        /// </summary>
        public static DB fromUL<DB, UL>(this DB db, UL ms) where DB : class, IPopulate<DB, UL> where UL : class, new()
        {
            db.populateFromUL(ms);
            return db;
        }

        /// <summary>
        /// A new UL object filled from db, or null when db is null.
        /// </summary>
        public static UL toUL<DB, UL>(this DB db) where DB : class, IPopulate<DB, UL> where UL : class, new()
        {
            if (db == null)
                return null;
            UL ms = new UL();
            db.populateToUL(ms);
            return ms;
        }
    }
}
