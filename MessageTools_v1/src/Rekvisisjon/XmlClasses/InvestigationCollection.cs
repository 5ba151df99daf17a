namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;

	#endregion
		
	/// <summary> Defines serialization properties for type 'Investigation'.</summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]	
	public class InvestigationCollection : ArrayList
	{
		/// <summary>Adds an item to the collection.</summary>
		/// <param name='obj'>The Investigation to be added to the collection.</param>
		public Investigation Add(Investigation obj)
		{
			// Items keep their order, which is the order of the Investigation elements in
			// ReqInvestigation.
			base.Add(obj);
			return obj;
		}

		/// <summary>Adds an item to the collection and returns the added instance.</summary>
		public Investigation Add()
		{
			// Creates, stores and returns a blank Investigation so it can be filled after adding.
			return Add(new Investigation ());
		}

		/// <summary>Inserts an item to the collection at a specified index.</summary>
		public void Insert(int index, Investigation obj)
		{
			base.Insert(index, obj);			
		}

		/// <summary>Removes an instance of Investigation from the collection.</summary>
		public void Remove(Investigation obj)
		{
			// Removal matches by Equals, normally reference equality, so a copy with equal content
			// is not removed.
			base.Remove (obj);
		}

		/// <summary>Gets or sets the item at a specified index in the collection.</summary>
		public new Investigation this[int index]
			{
			// Throws InvalidCastException if the base list holds an object of another type.
			get { return (Investigation) base[index]; }
			set { base[index] = value; }
		}
	}
}
