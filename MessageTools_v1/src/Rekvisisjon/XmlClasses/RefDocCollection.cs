/*
 * A list of RefDoc objects on ArrayList; ServReq writes each item as its own RefDoc element.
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
	public class RefDocCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// The object cast routes this call to ArrayList.Add, since this overload accepts only
		/// RefDoc; the same instance is returned.
		/// </summary>
		public RefDoc Add( RefDoc obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public RefDoc Add()
		{
			return Add( new RefDoc() );
		}
		
		public void Insert( int index, RefDoc obj )
		{
			base.Insert( index, obj );
		}

		/// <summary>
		/// Only the first element equal to obj is removed.
		/// </summary>
		public void Remove( RefDoc obj )
		{
			base.Remove( obj );
		}

		public new RefDoc this[int index]
		{
			get
			{
				return( (RefDoc) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}

}
