/*
 * Typed ArrayList for StikkordCave items, filled by SakshodeCave and serialized as its repeated
 * StikkordCave elements. Add returns the stored item and the parameterless Add appends a new
 * StikkordCave.
 */
using System;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class StikkordCaveCollection : System.Collections.ArrayList
	{

		/// <remarks/>
		public StikkordCave Add(StikkordCave obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <remarks/>
		public StikkordCave Add()
		{
			return Add(new StikkordCave());
		}

		/// <remarks/>
		public void Insert(int index, StikkordCave obj)
		{
			base.Insert(index, obj);
		}

		/// <remarks/>
		public void Remove(StikkordCave obj)
		{
			base.Remove(obj);
		}

		/// <remarks/>
		public new StikkordCave this[int index]
		{
			get
			{
				// Throws InvalidCastException if a non-StikkordCave was stored through an
				// inherited ArrayList member.
				return (StikkordCave)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
