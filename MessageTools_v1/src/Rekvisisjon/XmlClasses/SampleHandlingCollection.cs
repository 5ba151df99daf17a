/*
 * A list of strings on ArrayList with typed Add, Insert, Remove and indexer members; unlike the
 * other typed lists here it has no parameterless Add.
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
	public class SampleHandlingCollection : System.Collections.ArrayList
	{
		public string Add( string obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		public void Insert( int index, string obj )
		{
			base.Insert( index, obj );
		}

		/// <summary>
		/// String equality compares contents, so the first element with the same text is removed,
		/// whether or not it is the same instance.
		/// </summary>
		public void Remove( string obj )
		{
			base.Remove( obj );
		}

		public new string this[int index]
		{
			get
			{
				return( (string) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}

}
