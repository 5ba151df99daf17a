namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DeptCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public Dept Add(Dept obj)
		{
			// Casting to object calls ArrayList.Add(object) rather than this overload, which would
			// recurse.
			this.Add((object)obj);
			// Returns the added Dept so the caller can set its fields.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public Dept Add()
		{
			// Adds a Dept with default values and returns it.
			return this.Add(new Dept());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, Dept obj)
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
		public void Remove(Dept obj)
		{
			// Removes the first element Equal to obj. Nothing happens if it is absent.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public Dept this[int index]
		{
			// Throws InvalidCastException if the slot holds something other than a Dept.
			get	{return (Dept)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
