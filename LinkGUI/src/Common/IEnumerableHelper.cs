/*
 * Copies any sequence, in enumeration order, into a new ObservableCollection, so WPF bindings are
 * notified of later adds and removes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Galbemex.Samhandling.Link.LinkGUI.Common
{
    public static class IEnumerableHelper
    {
        [DebuggerStepThrough]
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> obj)
        {
            var collection = new ObservableCollection<T>();
            foreach (var item in obj)
            {
                collection.Add(item);
            }
            return collection;
        }
    }
}
