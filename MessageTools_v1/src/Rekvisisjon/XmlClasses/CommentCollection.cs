namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;

	#endregion
		
	/// <summary> Defines serialization properties for type 'Comment'.</summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]	
	public class CommentCollection : ArrayList
	{
		/// <summary>Adds an item to the collection.</summary>
		/// <param name='obj'>The Comment to be added to the collection.</param>
		public Comment Add(Comment obj)
		{
			// Null is accepted and stored as is; nothing here checks the item.
			base.Add(obj);
			return obj;
		}

		/// <summary>Adds an item to the collection and returns the added instance.</summary>
		public Comment Add()
		{
			// The returned instance is the one stored, so later changes to it show up when the
			// list is serialized.
			return Add(new Comment ());
		}

		/// <summary>Inserts an item to the collection at a specified index.</summary>
		public void Insert(int index, Comment obj)
		{
			base.Insert(index, obj);			
		}

		/// <summary>Removes an instance of Comment from the collection.</summary>
		public void Remove(Comment obj)
		{
			// ArrayList.Remove uses Equals and removes only the first match; a missing item is
			// ignored silently.
			base.Remove (obj);
		}

		/// <summary>Gets or sets the item at a specified index in the collection.</summary>
		public new Comment this[int index]
			{
			// The indexer hides the base one only at compile time; code holding the list as
			// ArrayList can still store any object, and the cast here then fails.
			get { return (Comment) base[index]; }
			set { base[index] = value; }
		}
	}
}
