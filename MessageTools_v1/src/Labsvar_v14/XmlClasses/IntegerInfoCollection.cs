namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class IntegerInfoCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public IntegerInfo Add(IntegerInfo obj)
		{
			// The cast to object binds to ArrayList.Add(object) and prevents endless
			// self-recursion.
			this.Add((object)obj);
			// Returns the added instance for chaining.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public IntegerInfo Add()
		{
			// Adds an IntegerInfo with default values and returns it for filling.
			return this.Add(new IntegerInfo());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, IntegerInfo obj)
		{
			// The object cast reaches the base Insert. An index outside 0 to Count throws
			// ArgumentOutOfRangeException.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(IntegerInfo obj)
		{
			// Removes only the first element Equal to obj. Nothing happens if it is missing.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public IntegerInfo this[int index]
		{
			// Throws InvalidCastException if another type was stored through the untyped base.
			get	{return (IntegerInfo)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
