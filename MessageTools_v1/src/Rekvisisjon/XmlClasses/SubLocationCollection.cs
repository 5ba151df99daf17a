/*
 * A list of SubLocation objects stored in an ArrayList and reached through typed members.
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
	public class SubLocationCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Calling Add with an object argument resolves to ArrayList.Add, because this typed
		/// overload cannot take one; obj itself is returned.
		/// </summary>
		public SubLocation Add( SubLocation obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public SubLocation Add()
		{
			return Add( new SubLocation() );
		}
		
		/// <summary>
		/// The index must be between 0 and Count inclusive, or ArrayList throws.
		/// </summary>
		public void Insert( int index, SubLocation obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( SubLocation obj )
		{
			base.Remove( obj );
		}

		public new SubLocation this[int index]
		{
			get
			{
				return( (SubLocation) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}

}
