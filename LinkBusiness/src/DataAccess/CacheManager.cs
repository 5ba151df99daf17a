using System.Collections;
using System.Collections.Generic;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Remembers the UL form of rows read through a delegate, so a satellite of a message is
    /// converted once however often it is asked for. The delegate's method and the UL type are the
    /// key; the rows are read when first asked for.
    /// </summary>
    public class CacheManager
    {
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        /// <summary>
        /// The row the delegate returns, as UL and then T; null when there is no row.
        /// </summary>
        public T Call<DB, UL, T>(CacheManagerDelegate getRow) where DB : class, IPopulate<DB, UL> where UL : class, new() where T : class
        {
            return (T)Get(Key(getRow, typeof(UL)), () => ((DB)getRow()).toUL<DB, UL>());
        }

        /// <summary>
        /// Every row of the list the delegate returns, as UL and then T.
        /// </summary>
        public List<T> CallList<DB, UL, T>(CacheManagerDelegate getRows) where DB : class, IPopulate<DB, UL>, new() where UL : class, new() where T : class
        {
            var list = (List<UL>)Get(Key(getRows, typeof(UL)), () => Serializer.ConvertList<DB, UL>((IEnumerable<DB>)getRows()));
            return list.ConvertAll(a => (T)(object)a);
        }

        private object Get(string key, System.Func<object> create)
        {
            object value;
            if (!_cache.TryGetValue(key, out value))
            {
                value = create();
                _cache[key] = value;
            }
            return value;
        }

        private static string Key(CacheManagerDelegate getRow, System.Type ulType)
        {
            return getRow.Method.Name + "/" + ulType.FullName;
        }
    }
}
