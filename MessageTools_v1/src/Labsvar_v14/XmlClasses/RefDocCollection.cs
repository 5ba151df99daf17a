namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class RefDocCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public RefDoc Add(RefDoc obj)
		{
			// The cast to object calls ArrayList.Add(object), not this overload, which avoids
			// endless recursion.
			this.Add((object)obj);
			// Returns the added instance so the caller can fill it in.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public RefDoc Add()
		{
			// Adds a RefDoc with default values and returns it.
			return this.Add(new RefDoc());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, RefDoc obj)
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
		public void Remove(RefDoc obj)
		{
			// Removes only the first element that is Equal to obj. Nothing happens if it is
			// absent.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public RefDoc this[int index]
		{
			// Throws InvalidCastException if another type was added through the untyped base
			// methods.
			get	{return (RefDoc)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
