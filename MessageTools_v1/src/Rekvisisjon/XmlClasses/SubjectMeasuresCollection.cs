/*
 * A list of SubjectMeasures objects on ArrayList, with typed members that cast to and from the
 * untyped base storage.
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
	public class SubjectMeasuresCollection : System.Collections.ArrayList
	{
		public SubjectMeasures Add( SubjectMeasures obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		/// <summary>
		/// Appends a default-constructed SubjectMeasures and returns it for the caller to fill in.
		/// </summary>
		public SubjectMeasures Add()
		{
			return Add( new SubjectMeasures() );
		}
		
		public void Insert( int index, SubjectMeasures obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( SubjectMeasures obj )
		{
			base.Remove( obj );
		}

		public new SubjectMeasures this[int index]
		{
			get
			{
				// Throws InvalidCastException if a different type was stored through ArrayList's
				// own members.
				return( (SubjectMeasures) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
