using System;
using System.Collections.Generic;
using System.Linq;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// One new instance of every concrete subclass of T in T's assembly that has a public
        /// parameterless constructor.
        /// </summary>
        public static List<T> CreateSubclassesOf<T>() where T : class
        {
            return typeof(T).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(T)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (T)Activator.CreateInstance(t))
                .ToList();
        }
    }
}
