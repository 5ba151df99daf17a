namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class RefIntervalCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public RefInterval Add(RefInterval obj)
		{
			// Casting to object calls ArrayList.Add(object) and avoids recursing into this typed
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
		public RefInterval Add()
		{
			// Adds a RefInterval with default values and returns it.
			return this.Add(new RefInterval());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, RefInterval obj)
		{
			// The object cast reaches the base Insert. An index below 0 or above Count throws
			// ArgumentOutOfRangeException.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(RefInterval obj)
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
		public RefInterval this[int index]
		{
			// Throws InvalidCastException if an element of another type was added through the
			// untyped base.
			get	{return (RefInterval)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
