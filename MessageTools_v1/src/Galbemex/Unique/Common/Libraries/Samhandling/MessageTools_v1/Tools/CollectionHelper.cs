/*
 * Creates or fills collections held by reference. GetEnumerator creates an enumerator once and
 * returns the same one on later calls with that variable. Copy and InitCollection create a null
 * target with its parameterless constructor; Copy then replaces the target's contents with the
 * source's items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools {
	public class CollectionHelper {
		public static IEnumerator GetEnumerator(ICollection col, ref IEnumerator enumerator) {
			if (col == null)
				return null;
			if (enumerator == null)
				enumerator = col.GetEnumerator();
			return enumerator;
		}

		/// <summary>
		/// A null source leaves the target untouched, even when the target is null.
		/// </summary>
		public static void Copy<T>(IList source, ref T target) where T : class, IList {
			if (source == null)
				return;
			if (target == null)
				target = (T) Activator.CreateInstance(typeof (T));
			target.Clear();
			foreach (var obj in source) {
				target.Add(obj);
			}
		}
		public static void InitCollection<T>(ref T collection) where T : class, ICollection {
			if (collection == null) {
				collection = (T)Activator.CreateInstance(typeof (T));
			}
		}
	}
}
