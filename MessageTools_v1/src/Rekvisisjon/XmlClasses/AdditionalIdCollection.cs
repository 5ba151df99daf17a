namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;

	#endregion
		
	/// <summary> Defines serialization properties for type 'AdditionalId'.</summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]	
	public class AdditionalIdCollection : ArrayList
	{
		/// <summary>Adds an item to the collection.</summary>
		/// <param name='obj'>The AdditionalId to be added to the collection.</param>
		public AdditionalId Add(AdditionalId obj)
		{
			// Order of insertion is the order the serializer writes the repeated elements.
			base.Add(obj);
			return obj;
		}

		/// <summary>Adds an item to the collection and returns the added instance.</summary>
		public AdditionalId Add()
		{
			// Adds a default AdditionalId and hands it back for filling.
			return Add(new AdditionalId ());
		}

		/// <summary>Inserts an item to the collection at a specified index.</summary>
		public void Insert(int index, AdditionalId obj)
		{
			// Insert shifts later items up by one; for example, inserting at 0 into a list of 3
			// leaves the old first item at index 1.
			base.Insert(index, obj);			
		}

		/// <summary>Removes an instance of AdditionalId from the collection.</summary>
		public void Remove(AdditionalId obj)
		{
			base.Remove (obj);
		}

		/// <summary>Gets or sets the item at a specified index in the collection.</summary>
		public new AdditionalId this[int index]
			{
			// Reading past Count throws ArgumentOutOfRangeException rather than returning null.
			get { return (AdditionalId) base[index]; }
			set { base[index] = value; }
		}
	}
}
