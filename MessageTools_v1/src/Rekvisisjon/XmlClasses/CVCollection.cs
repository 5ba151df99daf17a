/*
 * A list of CV values from the Kith XML classes, built on ArrayList; ServReq uses it to hold its
 * Reservation elements.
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
	public class CVCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// The object cast sends this call to the base ArrayList.Add, because this typed overload
		/// cannot accept an object, so there is no call back into this method; the same instance is
		/// returned.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add( Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		/// <summary>
		/// Appends a new default-constructed CV and returns it for the caller to fill in.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add()
		{
			return Add( new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV() );
		}
		
		public void Insert( int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj )
		{
			base.Remove( obj );
		}

		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if an element of another type was stored
				// through the base ArrayList members; a null element comes back as null.
				return( (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
