/*
 * A list of Dept objects on ArrayList, with typed wrappers for adding, inserting, removing and
 * indexing.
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
	public class DeptCollection : System.Collections.ArrayList
	{
		public Dept Add( Dept obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public Dept Add()
		{
			return Add( new Dept() );
		}
		
		/// <summary>
		/// Valid indexes run from 0 to Count inclusive; ArrayList throws
		/// ArgumentOutOfRangeException outside that range.
		/// </summary>
		public void Insert( int index, Dept obj )
		{
			base.Insert( index, obj );
		}

		/// <summary>
		/// Removes only the first element that Equals obj; nothing happens if none matches.
		/// </summary>
		public void Remove( Dept obj )
		{
			base.Remove( obj );
		}

		public new Dept this[int index]
		{
			get
			{
				return( (Dept) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
