/*
 * Builds a new T with its public parameterless constructor and copies each public field of the
 * runtime object into it by name, giving a shallow copy.
 */
using System;
using System.Reflection;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common
{
    public abstract class ConvertToTypeBase : IConvertToType
    {
        public T ConvertToType<T>()
        {
            T convertTo = (T)Activator.CreateInstance(typeof(T));

            FieldInfo[] fields = this.GetType().GetFields();
            foreach (FieldInfo fieldInfo in fields)
            {
                object obj = fieldInfo.GetValue(this);
                // T needs a public field of each copied name with an assignable type, or this line
                // throws.
                typeof(T).GetField(fieldInfo.Name).SetValue(convertTo, obj);
            }

            return convertTo;
        }
    }
}
