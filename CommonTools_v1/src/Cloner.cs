/*
 * Exposes the protected helpers of CloneableBase as public static calls: a deep clone, a copy of
 * public read-write properties, and a copy of every field of a given type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public sealed class Cloner : CloneableBase
    {
        public new static T Clone<T>(T cloneMe) where T : class
        {
            return CloneableBase.Clone(cloneMe);
        }

        public static void CopyProperties<T>(T toObject, T fromObject) where T : class
        {
            if (toObject == null || fromObject == null)
            {
                return;
            }

            // Get the info of the fields
            var flag = BindingFlags.Instance | BindingFlags.Public;
            // Properties come from fromObject's runtime type, so properties that exist only on a
            // subclass are included.
            IEnumerable<PropertyInfo> info = fromObject.GetType().GetProperties(flag);

            // clone all of the fields
            SetAllProperties(info, toObject, fromObject);
        }

        public static void CopyCommonFields<T>(T toObject, T fromObject) where T : class
        {
            if (toObject == null || fromObject == null)
            {
                return;
            }

            // Get the info of the fields
            var fields = new List<FieldInfo>();
            // Uses the static type T and ignores CloneableAttribute, so fields declared only on a
            // more derived runtime type are not copied.
            GetFields(typeof (T), fields, false);

            // clone all of the fields
            CloneAllFields(fields, toObject, fromObject);
        }
    }
}
