/*
 * Lets callers work with URL items in an ArrayList without casting. The no-argument Add creates a
 * URL, appends it and returns the stored instance so its fields can be set afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<summary>
	///	<para>A collection that stores objects of type <see cref="URL"/>.</para>
	///</summary>
	///<seealso cref="URL"/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class URLCollection : ArrayList
	{
		public URL Add(URL obj)
		{
			base.Add(obj);
			return obj;
		}

		public URL Add()
		{
			return this.Add(new URL());
		}

		public void Insert(int index, URL obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(URL obj)
		{
			base.Remove(obj);
		}

		public new URL this[int index]
		{
			// Reading a slot that holds a non-URL object, placed through an inherited object
			// overload, throws InvalidCastException.
			get { return (URL)base[index]; }
			set { base[index] = value; }
		}
	}
}
