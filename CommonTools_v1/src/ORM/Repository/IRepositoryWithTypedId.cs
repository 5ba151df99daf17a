namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.Repository
{
    using System.Collections.Generic;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.DomainModel;

    // an infrastructure interface
    // does an SQL update, when connected to database
    // read Ambient context as a non intrusive manner for using in application layer
    public interface IRepositoryWithTypedId<T, IdT>
    {
        /// <summary>
        /// Writes pending changes to the database.
        /// </summary>
        void SaveChanges();
        // for primary repositories, this gets an aggregate direct from db
        T Get(IdT id);

        IList<T> GetAll();
        /// <summary>
        /// Each pair is a property name and the value it must match; all matches are returned.
        /// </summary>
        IList<T> FindAll(IDictionary<string, object> propertyValuePairs);
        /// <summary>
        /// Same matching as FindAll, but returns a single entity.
        /// </summary>
        T FindOne(IDictionary<string, object> propertyValuePairs);

        // for primary repositories, inserts or updates an aggregate in db
        // for secondary repos, should just add or remove from collection in memory
        T SaveOrUpdate(T entity);

        /// <summary>
        /// Removes the entity; for secondary repositories this is a change to the collection held
        /// in memory.
        /// </summary>
        void Delete(T entity);
    }
}
