/*
 * Deep-copies objects by reflection. Clone creates a new instance of the runtime type, collects
 * fields from that type and from the base types that carry CloneableAttribute, and copies each
 * value through CloneListOrObject. That method rebuilds arrays, lists and dictionaries and passes
 * their items to CloneObject, which re-enters Clone for objects marked Cloneable. One
 * thread-static map from originals to copies is shared across the whole recursion and keeps shared
 * references and cycles intact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public abstract class CloneableBase : ICloneable
    {
        // Copies made so far in the current clone operation, keyed by the original object.
        [ThreadStatic] private static Dictionary<object, object> _cloned;

        /// <summary>
        /// Compares by identity and identity hash, so objects that override Equals or GetHashCode
        /// still get one map entry each.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
        }

        public object Clone()
        {
            return Clone(this);
        }

        protected static T Clone<T>(T cloneMe) where T : class
        {
            if (cloneMe == null)
                return null;

            // Only the outermost call creates the map and clears it in finally. Nested calls from
            // CloneObject therefore reuse it, and a later top-level clone starts empty even after
            // an exception.
            bool outermost = _cloned == null;
            if (outermost)
                _cloned = new Dictionary<object, object>(new ReferenceComparer());
            try
            {
                object done;
                if (_cloned.TryGetValue(cloneMe, out done))
                    return (T) done;

                T toObject = (T) Activator.CreateInstance(cloneMe.GetType());
                // Registered before the fields are copied, so a field that leads back to cloneMe
                // gets this same unfinished copy instead of recursing forever.
                _cloned[cloneMe] = toObject;
                var fields = new List<FieldInfo>();
                GetFields(cloneMe.GetType(), fields, true);
                CloneAllFields(fields, toObject, cloneMe);

                return toObject;
            }
            finally
            {
                if (outermost)
                    _cloned = null;
            }
        }

        protected static void GetFields(Type type, List<FieldInfo> fields, bool onlyCloneable)
        {
            var fDic = new Dictionary<string, FieldInfo>();
            GetFieldsInternal(type, fDic, onlyCloneable);

            foreach (KeyValuePair<string, FieldInfo> para in fDic)
            {
                fields.Add(para.Value);
            }
        }

        private static void GetFieldsInternal(Type type, Dictionary<string, FieldInfo> fields, bool onlyCloneable)
        {
            // Checked on every type in the chain, with inherited attributes counted. The walk
            // stops at the first type that neither carries nor inherits the attribute, and none of
            // that type's fields or its ancestors' fields are copied.
            if (onlyCloneable && !HasAttribute(typeof (CloneableAttribute), type))
            {
                return;
            }

            FieldInfo[] fInfo = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo info in fInfo)
            {
                // A field is left out when the field or its declared type is marked NotCloneable;
                // in the copy, it keeps whatever the constructor set.
                var notFieldCloneable = Attribute.GetCustomAttribute(info, typeof (NotCloneable)) != null ? true : false;
                bool attrNotCloneable = HasAttribute(typeof (NotCloneable), info.FieldType);
                if (!notFieldCloneable && !attrNotCloneable)
                {
                    // GetFields on a type also returns inherited non-private fields, so the same
                    // field comes back when its declaring base is visited. The key, such as "Int32
                    // count", keeps the first, most derived entry.
                    if (!fields.ContainsKey(info.ToString()))
                    {
                        fields.Add(info.ToString(), info);
                    }
                }
            }
            if (type.BaseType != null)
            {
                GetFieldsInternal(type.BaseType, fields, onlyCloneable);
            }
        }


        protected static void CloneAllFields(IEnumerable<FieldInfo> fields, object toObject, object fromObject)
        {
            foreach (FieldInfo info in fields)
            {
                // Every value goes through CloneListOrObject; an object that is neither marked
                // Cloneable nor ICloneable is shared between the original and the copy.
                var fromO = info.GetValue(fromObject);
                var toO = CloneListOrObject(fromO);
                info.SetValue(toObject, toO);
            }
        }

        protected static void SetAllProperties(IEnumerable<PropertyInfo> properties, object toObject, object fromObject)
        {
            foreach (PropertyInfo info in properties)
            {
                // Both accessors must be public, since GetGetMethod and GetSetMethod without
                // arguments ignore non-public ones.
                if (info.GetGetMethod() != null && info.GetSetMethod() != null)
                {
                    var notToBeCopiedAttribute =
                        (DoNotCopyAttribute) Attribute.GetCustomAttribute(info, typeof (DoNotCopyAttribute));
                    if (notToBeCopiedAttribute == null)
                    {
                        var fromO = info.GetValue(fromObject, null);
                        var toO = CloneListOrObject(fromO);
                        info.SetValue(toObject, toO, null);
                    }
                }
            }
        }

        protected static object CloneListOrObject(object fromObject)
        {
            IList fromOList = fromObject as IList;
            IDictionary fromODict = fromObject as IDictionary;
            var isList = fromOList != null || fromODict != null;

            if (isList)
            {
                object toList;
                if (fromObject is Array)
                {
                    toList = Array.CreateInstance(fromObject.GetType().GetElementType(), ((Array) fromObject).Length);
                }
                else
                {
                    toList = Activator.CreateInstance(fromObject.GetType());
                }
                if (fromObject is Array)
                {
                    var toILists = (IList) toList;
                    for (int i = 0; i < fromOList.Count; i++)
                    {
                        // Items go to CloneObject, not back to CloneListOrObject, so a nested list
                        // is shared, while a nested array is copied by its own shallow Clone.
                        toILists[i] = CloneObject(fromOList[i]);
                    }
                }
                else
                {
                    if (fromOList != null)
                    {
                        IList toILists = (IList) toList;

                        foreach (var i in fromOList)
                        {
                            toILists.Add(CloneObject(i));
                        }
                    }
                    else if (fromODict != null)
                    {
                        IDictionary toIDICT = (IDictionary) toList;

                        foreach (DictionaryEntry de in fromODict)
                        {
                            toIDICT[CloneObject(de.Key)] = CloneObject(de.Value);
                        }
                    }
                }

                // The collection itself is not entered in the clone map, so two fields that point
                // at one list receive two separate copies.
                return toList;
            }
            return CloneObject(fromObject);
        }

        private static object CloneObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            // The Cloneable attribute is checked before ICloneable, so a marked class is cloned
            // field by field even if it implements Clone itself; a string returns itself from
            // Clone.
            var isCloneable = HasAttribute(typeof (CloneableAttribute), obj);

            ICloneable cloneable = obj as ICloneable;
            if (isCloneable)
            {
                return Clone(obj);
            }

            // Strings as well... who clones strings?
            if (cloneable != null)
            {
                return cloneable.Clone();
            }

            return obj;
        }

        public static bool HasAttribute(Type attType, object obj)
        {
            return HasAttribute(attType, obj.GetType());
        }

        public static bool HasAttribute(Type attType, Type objType)
        {
            objType.GetCustomAttributes(attType, true);
            if (objType.GetCustomAttributes(attType, true).Length == 0)
            {
                return false;
            }
            return true;
        }
    }
}
