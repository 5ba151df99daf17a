namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InfItemCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public InfItem Add(InfItem obj)
		{
			// Casting to object binds to ArrayList.Add(object) and prevents endless recursion into
			// this overload.
			this.Add((object)obj);
			// Returns the added InfItem for the caller to fill.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public InfItem Add()
		{
			// Adds a default InfItem and returns it.
			return this.Add(new InfItem());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, InfItem obj)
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
		public void Remove(InfItem obj)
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
		public InfItem this[int index]
		{
			// Throws InvalidCastException if the slot does not hold an InfItem.
			get	{return (InfItem)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
