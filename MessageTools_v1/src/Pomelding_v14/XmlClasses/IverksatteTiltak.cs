/*
 * Binds the IverksatteTiltak XML element to a single Tiltaksbeskrivelse child and exposes it
 * through a plain pass-through property.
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
	[XmlRootAttribute(ElementName="IverksatteTiltak", IsNullable=false)]
	public class IverksatteTiltak : ITiltaksbeskrivelseParent {
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(Tiltaksbeskrivelse), ElementName="Tiltaksbeskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Tiltaksbeskrivelse __Tiltaksbeskrivelse;
		
		/// <summary>
		/// Reads and writes the field directly with no copy or conversion. Assigning null leaves
		/// the element out, because the field is marked IsNullable false.
		/// </summary>
		[XmlIgnoreAttribute()]
		public Tiltaksbeskrivelse Tiltaksbeskrivelse {
			get {
				return __Tiltaksbeskrivelse;
			}
			set {
				__Tiltaksbeskrivelse = value;
			}
		}
	}
}
