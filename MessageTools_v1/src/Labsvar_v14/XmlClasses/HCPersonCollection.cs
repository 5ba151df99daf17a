namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class HCPersonCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public HCPerson Add(HCPerson obj)
		{
			// The cast to object selects ArrayList.Add(object). Without it the call would bind
			// back to this typed overload and recurse without end.
			this.Add((object)obj);
			// Returns the same instance that was added so the caller can fill it in.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public HCPerson Add()
		{
			// Adds a HCPerson with default field values and returns it for filling.
			return this.Add(new HCPerson());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, HCPerson obj)
		{
			// The object cast picks the base Insert. The index must be between 0 and Count or
			// ArgumentOutOfRangeException is thrown.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(HCPerson obj)
		{
			// Removes the first element that is Equal to obj. Nothing happens if it is absent.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public HCPerson this[int index]
		{
			// Throws InvalidCastException if a non-HCPerson was stored through the untyped
			// ArrayList methods.
			get	{return (HCPerson)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
