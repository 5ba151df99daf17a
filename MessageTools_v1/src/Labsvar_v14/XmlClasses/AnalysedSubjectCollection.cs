namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AnalysedSubjectCollection : System.Collections.ArrayList
	{
		#region Public members
		//------------------------------------------------------------
		//	Add
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object to the current collection.
		/// </summary>
		public AnalysedSubject Add(AnalysedSubject obj)
		{
			// Casting to object binds to ArrayList.Add(object). Without the cast this overload
			// would call itself endlessly.
			this.Add((object)obj);
			// Returns the instance that was added, so calls can be chained.
			return obj;
		}

		//------------------------------------------------------------
		//	Add without arguments
		//------------------------------------------------------------
		/// <summary>
		/// Adds a new object with default values to the current collection.
		/// </summary>
		public AnalysedSubject Add()
		{
			// Adds an AnalysedSubject with default values and returns it for filling.
			return this.Add(new AnalysedSubject());
		}

		//------------------------------------------------------------
		//	Insert
		//------------------------------------------------------------
		/// <summary>
		/// Inserts a new object in the current collection.
		/// </summary>
		public void Insert(int index, AnalysedSubject obj)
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
		public void Remove(AnalysedSubject obj)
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
		public AnalysedSubject this[int index]
		{
			// Throws InvalidCastException if the slot holds something other than an
			// AnalysedSubject.
			get	{return (AnalysedSubject)base[index];}
			set	{base[index] = value;}
		}
		#endregion
	}
}
