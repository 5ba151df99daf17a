/*
 * Stores HCPerson items in an ArrayList behind typed members. The parameterless Add appends a new
 * HCPerson and returns it for the caller to populate.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<summary>
	///	<para>A collection that stores objects of type <see cref="HCPerson"/>.</para>
	///</summary>
	///<seealso cref="HCPerson"/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class HCPersonCollection : ArrayList
	{
	    public HCPerson Add(HCPerson obj)
		{
			base.Add(obj);
			return obj;
		}

		public HCPerson Add()
		{
			return this.Add(new HCPerson());
		}

		public void Insert(int index, HCPerson obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(HCPerson obj)
		{
			base.Remove(obj);
		}

		public new HCPerson this[int index]
		{
			// The cast throws InvalidCastException for any item of another type stored via the
			// untyped ArrayList members.
			get { return (HCPerson)base[index]; }
			set { base[index] = value; }
		}
	}
}
