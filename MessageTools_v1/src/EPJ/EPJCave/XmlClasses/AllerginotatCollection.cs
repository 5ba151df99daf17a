/*
 * Typed ArrayList for Allerginotat items. Add returns the item it stored so calls can chain, the
 * parameterless Add appends and returns a new Allerginotat, and the indexer casts on read.
 */
using System;
using System.Collections;
using System.ComponentModel;
    
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class AllerginotatCollection : System.Collections.ArrayList {

		/// <remarks/>
		public Allerginotat Add(Allerginotat obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <remarks/>
		public Allerginotat Add()
		{
			return Add(new Allerginotat());
		}

		/// <remarks/>
		public void Insert(int index, Allerginotat obj)
		{
			base.Insert(index, obj);
		}
 
 		/// <remarks/>
		public void Remove(Allerginotat obj)
		{
			base.Remove(obj);
		}

		/// <remarks/>
		public new Allerginotat this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if another type was stored through the
				// inherited ArrayList.Add(object).
				return (Allerginotat)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
