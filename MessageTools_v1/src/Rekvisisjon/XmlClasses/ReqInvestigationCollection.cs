/*
 * A list of ReqInvestigation objects on ArrayList; ServReq holds one for its ReqInvestigation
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
	public class ReqInvestigationCollection : System.Collections.ArrayList
	{
		public ReqInvestigation Add( ReqInvestigation obj )
		{
			this.Add( (object) obj );
			return obj;
		}
		
		/// <summary>
		/// Adds a default-constructed ReqInvestigation and returns it, so items can be built in
		/// place.
		/// </summary>
		public ReqInvestigation Add()
		{
			return Add( new ReqInvestigation() );
		}
		
		public void Insert( int index, ReqInvestigation obj )
		{
			base.Insert( index, obj );
		}

		public void Remove( ReqInvestigation obj )
		{
			base.Remove( obj );
		}

		/// <summary>
		/// The new modifier hides ArrayList's object indexer, so code that holds this list typed as
		/// ArrayList still gets plain objects.
		/// </summary>
		public new ReqInvestigation this[int index]
		{
			get
			{
				return( (ReqInvestigation) base[index] );
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
