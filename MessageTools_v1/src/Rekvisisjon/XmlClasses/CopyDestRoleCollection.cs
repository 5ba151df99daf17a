/*
 * A list of CopyDestRole objects stored in an untyped ArrayList and reached through typed members.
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
	public class CopyDestRoleCollection : System.Collections.ArrayList
	{
		public CopyDestRole Add( CopyDestRole obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		/// <summary>
		/// Appends a default-constructed CopyDestRole and returns it, so the caller edits the very
		/// instance that sits in the list.
		/// </summary>
		public CopyDestRole Add()
		{
			return Add( new CopyDestRole() );
		}
		
		public void Insert( int index, CopyDestRole obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( CopyDestRole obj )
		{
			base.Remove( obj );
		}

		public new CopyDestRole this[int index]
		{
			get
			{
				// Throws InvalidCastException when the slot holds another type added through
				// ArrayList itself.
				return( (CopyDestRole) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
