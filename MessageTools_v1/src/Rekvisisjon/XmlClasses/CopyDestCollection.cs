/*
 * A list of CopyDest objects on ArrayList; ServReq serializes its items as repeated CopyDest
 * elements.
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
	public class CopyDestCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Casting to object makes the call pick the base ArrayList.Add rather than this overload;
		/// the argument is returned unchanged.
		/// </summary>
		public CopyDest Add( CopyDest obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		/// <summary>
		/// Creates, appends and returns a default-constructed CopyDest.
		/// </summary>
		public CopyDest Add()
		{
			return Add( new CopyDest() );
		}
		
		public void Insert( int index, CopyDest obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( CopyDest obj )
		{
			base.Remove( obj );
		}

		public new CopyDest this[int index]
		{
			get
			{
				return( (CopyDest) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
