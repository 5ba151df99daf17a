/*
 * A list of URL values from the Kith XML classes, held in an ArrayList and reached through typed
 * members.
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
	public class URLCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// The object cast makes overload resolution skip this typed method and call ArrayList.Add,
		/// so there is no recursion; the index that call returns is discarded and obj is returned.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add( Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add()
		{
			return Add( new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL() );
		}
		
		public void Insert( int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj )
		{
			base.Insert( index, obj );
		}

		/// <summary>
		/// Removes the first element that Equals obj; if there is no such element, nothing happens.
		/// </summary>
		public void Remove( Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj )
		{
			base.Remove( obj );
		}

		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL this[int index]
		{
			get
			{
				// Throws InvalidCastException if a non-URL object was stored through ArrayList's
				// own members.
				return( (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
