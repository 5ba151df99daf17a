/*
 * A list of InfItem objects on ArrayList, with typed Add, Insert, Remove and indexer members.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;
	using System.Collections;

	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
	public class InfItemCollection : System.Collections.ArrayList
	{
		public InfItem Add( InfItem obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		/// <summary>
		/// Appends a default-constructed InfItem and returns that same instance for the caller to
		/// populate.
		/// </summary>
		public InfItem Add()
		{
			return Add( new InfItem() );
		}
		
		public void Insert( int index, InfItem obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( InfItem obj )
		{
			base.Remove( obj );
		}

		public new InfItem this[int index]
		{
			get
			{
				// A null element comes back as null; an element of another type, stored through
				// base ArrayList calls, throws InvalidCastException.
				return( (InfItem) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
