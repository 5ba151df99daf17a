namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class StructuredInfoCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public StructuredInfo Add(StructuredInfo obj)
		{
			// The cast to object binds to ArrayList.Add(object). Without it this overload would
			// call itself forever.
			this.Add((object)obj);
			// Returns the instance that was passed in, so calls can be chained.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public StructuredInfo Add()
		{
			// Adds a default-valued StructuredInfo and returns it for the caller to fill.
			return this.Add(new StructuredInfo());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, StructuredInfo obj)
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
		public void Remove(StructuredInfo obj)
		{
			// Removes the first element Equal to obj. Nothing happens if it is not found.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public StructuredInfo this[int index]
		{
			// Throws InvalidCastException if the slot holds a type other than StructuredInfo.
			get	{return (StructuredInfo)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
