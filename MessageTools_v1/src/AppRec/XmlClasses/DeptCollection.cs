/*
 * Wraps ArrayList with Dept-typed Add, Insert, Remove and indexer. Add() creates an empty Dept,
 * appends it and returns that same instance.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<summary>
	///	<para>A collection that stores objects of type <see cref="Dept"/>.</para>
	///</summary>
	///<seealso cref="Dept"/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class DeptCollection : ArrayList
	{
	    public Dept Add(Dept obj)
		{
			base.Add(obj);
			return obj;
		}

		public Dept Add()
		{
			return this.Add(new Dept());
		}

		public void Insert(int index, Dept obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Dept obj)
		{
			base.Remove(obj);
		}

		public new Dept this[int index]
		{
			// Throws InvalidCastException when the slot holds a non-Dept object added through the
			// untyped base methods.
			get { return (Dept)base[index]; }
			set { base[index] = value; }
		}
	}
}
