using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class CommonAssert
    {
        /// <summary>
        /// Disposes the object if there is one and sets the reference to null, so it is disposed once.
        /// </summary>
        public static void AssertDisposed<T>(ref T disposable) where T : class, IDisposable
        {
            if (disposable != null)
            {
                disposable.Dispose();
                disposable = null;
            }
        }

        /// <summary>
        /// Makes the list an empty list: a new one if it is null, else cleared.
        /// </summary>
        public static void AssertEmptyList<T>(ref List<T> list)
        {
            if (list == null)
            {
                list = new List<T>();
            }
            else
            {
                list.Clear();
            }
        }
    }
}
