namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class RelServProvCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public RelServProv Add(RelServProv obj)
		{
			// Casting to object selects ArrayList.Add(object). Without it the call would recurse
			// into this overload.
			this.Add((object)obj);
			// Returns the same instance so the caller can fill it after adding.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public RelServProv Add()
		{
			// Adds a default RelServProv and returns it.
			return this.Add(new RelServProv());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, RelServProv obj)
		{
			// The object cast calls the base Insert. The index must lie between 0 and Count.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(RelServProv obj)
		{
			// Removes the first element Equal to obj. Nothing happens if none matches.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public RelServProv this[int index]
		{
			// Throws InvalidCastException if the element is not a RelServProv.
			get	{return (RelServProv)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
