namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class BooleanInfoCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public BooleanInfo Add(BooleanInfo obj)
		{
			// The cast to object calls ArrayList.Add(object) and avoids recursing into this
			// overload.
			this.Add((object)obj);
			// Returns the added instance for further setup.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public BooleanInfo Add()
		{
			// Adds a default BooleanInfo and returns it.
			return this.Add(new BooleanInfo());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, BooleanInfo obj)
		{
			// The object cast selects the base Insert. The index must lie between 0 and Count.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(BooleanInfo obj)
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
		public BooleanInfo this[int index]
		{
			// Throws InvalidCastException if the element is not a BooleanInfo.
			get	{return (BooleanInfo)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
