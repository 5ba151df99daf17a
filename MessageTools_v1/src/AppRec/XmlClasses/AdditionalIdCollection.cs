/*
 * Lets callers add, insert, remove and read AdditionalId items without casting. The parameterless
 * Add builds a default AdditionalId, appends it and returns it for filling in.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<summary>
	///	<para>A collection that stores objects of type <see cref="AdditionalId"/>.</para>
	///</summary>
	///<seealso cref="AdditionalId"/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class AdditionalIdCollection : ArrayList
	{
	    public AdditionalId Add(AdditionalId obj)
		{
			base.Add(obj);
			return obj;
		}

		public AdditionalId Add()
		{
			return this.Add(new AdditionalId());
		}

		public void Insert(int index, AdditionalId obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(AdditionalId obj)
		{
			base.Remove(obj);
		}

		public new AdditionalId this[int index]
		{
			// Each read casts the stored element, so a non-AdditionalId put in through an
			// inherited object-typed ArrayList overload throws InvalidCastException here.
			get { return (AdditionalId)base[index]; }
			set { base[index] = value; }
		}
	}
}
