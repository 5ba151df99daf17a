namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CodedInfoCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public CodedInfo Add(CodedInfo obj)
		{
			// Casting to object binds to ArrayList.Add(object) and avoids recursing into this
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
		public CodedInfo Add()
		{
			// Adds a default CodedInfo and returns it for the caller to fill.
			return this.Add(new CodedInfo());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, CodedInfo obj)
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
		public void Remove(CodedInfo obj)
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
		public CodedInfo this[int index]
		{
			// Throws InvalidCastException if the element is not a CodedInfo.
			get	{return (CodedInfo)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
