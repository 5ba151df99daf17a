namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PhysicalInfoCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public PhysicalInfo Add(PhysicalInfo obj)
		{
			// The cast to object calls ArrayList.Add(object). Without it this typed overload would
			// call itself forever.
			this.Add((object)obj);
			// Returns the instance passed in, so calls can be chained.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public PhysicalInfo Add()
		{
			// Adds a PhysicalInfo with default values and returns it.
			return this.Add(new PhysicalInfo());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, PhysicalInfo obj)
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
		public void Remove(PhysicalInfo obj)
		{
			// Removes only the first element Equal to obj. Nothing happens if it is absent.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public PhysicalInfo this[int index]
		{
			// Throws InvalidCastException if another type was stored through the untyped base
			// methods.
			get	{return (PhysicalInfo)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
