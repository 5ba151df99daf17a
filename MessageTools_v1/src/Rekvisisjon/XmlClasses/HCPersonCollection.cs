/*
 * A list of HCPerson objects on ArrayList, with typed members over the untyped base storage.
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
	public class HCPersonCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// The object cast makes overload resolution pick ArrayList.Add instead of calling back
		/// into this method; the index that call returns is dropped.
		/// </summary>
		public HCPerson Add( HCPerson obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public HCPerson Add()
		{
			return Add( new HCPerson() );
		}
		
		public void Insert( int index, HCPerson obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( HCPerson obj )
		{
			base.Remove( obj );
		}

		/// <summary>
		/// The new modifier hides ArrayList's object indexer only where the static type is
		/// HCPersonCollection.
		/// </summary>
		public new HCPerson this[int index]
		{
			get
			{
				return( (HCPerson) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
