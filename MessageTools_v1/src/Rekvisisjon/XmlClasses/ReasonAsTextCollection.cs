namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;

	#endregion
		
	/// <summary> Defines serialization properties for type 'ReasonAsText'.</summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]	
	public class ReasonAsTextCollection : ArrayList
	{
		/// <summary>Adds an item to the collection.</summary>
		/// <param name='obj'>The ReasonAsText to be added to the collection.</param>
		public ReasonAsText Add(ReasonAsText obj)
		{
			// ArrayList.Add accepts null and duplicates, so the same instance can appear more than
			// once and each copy is serialized as its own element.
			base.Add(obj);
			return obj;
		}

		/// <summary>Adds an item to the collection and returns the added instance.</summary>
		public ReasonAsText Add()
		{
			// Returns the new empty item so callers can fill it in place; it is already in the
			// list before any field is set.
			return Add(new ReasonAsText ());
		}

		/// <summary>Inserts an item to the collection at a specified index.</summary>
		public void Insert(int index, ReasonAsText obj)
		{
			// Index must lie between zero and Count inclusive, otherwise ArrayList throws
			// ArgumentOutOfRangeException.
			base.Insert(index, obj);			
		}

		/// <summary>Removes an instance of ReasonAsText from the collection.</summary>
		public void Remove(ReasonAsText obj)
		{
			base.Remove (obj);
		}

		/// <summary>Gets or sets the item at a specified index in the collection.</summary>
		public new ReasonAsText this[int index]
			{
			// The cast throws InvalidCastException if a non-ReasonAsText was stored through the
			// untyped base ArrayList members.
			get { return (ReasonAsText) base[index]; }
			set { base[index] = value; }
		}
	}
}
