/*
 * Binds the KartlagtFunksjon XML element to a coded function variable, a rating and a remark. The
 * rating and remark have plain pass-through properties. The coded variable is reached only through
 * its public field.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	[SerializableAttribute()]
	[XmlRootAttribute(ElementName="KartlagtFunksjon", IsNullable=false)]
	public class KartlagtFunksjon {
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(CV), ElementName="Funksjonsvariabel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __Funksjonsvariabel;
		
		/// <summary>
		/// XmlSerializer carries xs:integer as a string, so the rating is kept as text. The
		/// property does no parsing, and callers supply the digits, for example "3".
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="Vurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
		public string __Vurdering;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Merknad;
		
		/// <summary>
		/// Plain pass-through to __Vurdering. A null value leaves the Vurdering element out, since
		/// IsNullable is false.
		/// </summary>
		[XmlIgnoreAttribute()]
		public string Vurdering {
			get {
				return __Vurdering;
			}
			set {
				__Vurdering = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string Merknad {
			get {
				return __Merknad;
			}
			set {
				__Merknad = value;
			}
		}
	}
}
