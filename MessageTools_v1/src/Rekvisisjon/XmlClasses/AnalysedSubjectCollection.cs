/*
 * A list of AnalysedSubject objects built on ArrayList, with typed Add, Insert, Remove and indexer
 * members over the untyped base storage.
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
	public class AnalysedSubjectCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Returns its argument so a caller can keep working with the added item; the object cast
		/// makes this call resolve to the base ArrayList.Add, since this typed overload cannot take
		/// an object.
		/// </summary>
		public AnalysedSubject Add( AnalysedSubject obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public AnalysedSubject Add()
		{
			return Add( new AnalysedSubject() );
		}
		
		public void Insert( int index, AnalysedSubject obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( AnalysedSubject obj )
		{
			base.Remove( obj );
		}

		public new AnalysedSubject this[int index]
		{
			get
			{
				return( (AnalysedSubject) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
