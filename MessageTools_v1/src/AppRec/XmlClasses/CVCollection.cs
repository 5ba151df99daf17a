/*
 * Gives typed access to CV items stored in an ArrayList. The no-argument Add appends a fresh CV
 * and returns it, so the caller can set its fields on the stored reference.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<summary>
	///	<para>A collection that stores objects of type <see cref="CV"/>.</para>
	///</summary>
	///<seealso cref="CV"/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CVCollection : ArrayList
	{
	    public CV Add(CV obj)
		{
			base.Add(obj);
			return obj;
		}

		public CV Add()
		{
			return this.Add(new CV());
		}

		public void Insert(int index, CV obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(CV obj)
		{
			base.Remove(obj);
		}

		public new CV this[int index]
		{
			// The cast throws InvalidCastException if something other than a CV was stored through
			// the base object overloads.
			get { return (CV)base[index]; }
			set { base[index] = value; }
		}
	}
}
