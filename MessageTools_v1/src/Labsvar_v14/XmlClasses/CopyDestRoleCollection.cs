namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CopyDestRoleCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public CopyDestRole Add(CopyDestRole obj)
		{
			// The cast to object calls ArrayList.Add(object) rather than recursing into this typed
			// overload.
			this.Add((object)obj);
			// Returns the added instance so it can be filled in afterwards.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public CopyDestRole Add()
		{
			// Adds a CopyDestRole with default values and returns it.
			return this.Add(new CopyDestRole());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, CopyDestRole obj)
		{
			// The object cast selects the base Insert. The index must be between 0 and Count
			// inclusive.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(CopyDestRole obj)
		{
			// Removes the first element Equal to obj. Nothing happens if it is not present.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public CopyDestRole this[int index]
		{
			// Throws InvalidCastException if an element of another type was added through the
			// untyped base.
			get	{return (CopyDestRole)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
