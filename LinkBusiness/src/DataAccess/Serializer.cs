using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Converts lists of entities to and from their UL classes, and keeps settings objects as XML
    /// in a text column.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// New entities, one per UL object, in order. A null list gives an empty one.
        /// </summary>
        public static List<DB> ConvertList<DB, UL>(IEnumerable<UL> list) where DB : class, IPopulate<DB, UL>, new() where UL : class, new()
        {
            var result = new List<DB>();
            if (list != null)
                foreach (UL item in list)
                    result.Add(new DB().fromUL<DB, UL>(item));
            return result;
        }

        /// <summary>
        /// New UL objects, one per entity, in order.
        /// </summary>
        public static List<UL> ConvertList<DB, UL>(IEnumerable<DB> list) where DB : class, IPopulate<DB, UL>, new() where UL : class, new()
        {
            var result = new List<UL>();
            if (list != null)
                foreach (DB item in list)
                    result.Add(item.toUL<DB, UL>());
            return result;
        }

        public static ObservableCollection<UL> ConvertListObservable<DB, UL>(this IEnumerable<DB> list) where DB : class, IPopulate<DB, UL>, new() where UL : class, new()
        {
            return new ObservableCollection<UL>(ConvertList<DB, UL>(list));
        }

        /// <summary>
        /// The stored number of an enum member (EnumSerializer as an extension).
        /// </summary>
        public static byte convertEnum<T>(this T value) where T : struct
        {
            return Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<T>.convertEnum(value);
        }

        /// <summary>
        /// The object as XML, written for its own type.
        /// </summary>
        public static string SerializeObject(object o)
        {
            if (o == null)
                return null;
            using (var writer = new StringWriter())
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o);
                return writer.ToString();
            }
        }

        public static T DeserializeObject<T>(string xml) where T : class
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
