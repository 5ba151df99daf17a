using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class RefAnalysedSubjectCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public string Add(string obj)
		{
			// Casting to object reaches ArrayList.Add(object). A null string is stored as a null
			// element.
			this.Add((object)obj);
			// Returns the same string that was added.
			return obj;
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, string obj)
		{
			// The object cast calls the base Insert. The index must lie between 0 and Count.
			this.Insert(index, (object)obj);
		}

		//------------------------------------------------------------
		//	Remove
		//------------------------------------------------------------
		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		public void Remove(string obj)
		{
			// Strings compare by value here, so this removes the first element with equal text.
			this.Remove((object)obj);
		}

		//------------------------------------------------------------
		//	Indexer
		//------------------------------------------------------------
		/// <summary>
		/// Indexer.
		/// </summary>
		public string this[int index]
		{
			// Throws InvalidCastException if a non-string was added through the untyped base.
			get	{return (string)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
