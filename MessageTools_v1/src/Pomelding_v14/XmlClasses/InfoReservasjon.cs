/*
 * Binds the InfoReservasjon XML element to a repeated ReservasjonOnske element. The only wrapper
 * is an enumerator. To add or replace items, callers must use the public field directly.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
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
	[XmlRootAttribute(ElementName="InfoReservasjon", IsNullable=false)]
	public class InfoReservasjon {
		
		/// <summary>
		/// Kept between calls because GetEnumerator takes it by ref.
		/// </summary>
		private IEnumerator _reservasjonOnskeEnum;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(ReservasjonOnske), ElementName="ReservasjonOnske", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ReservasjonOnskeCollection __ReservasjonOnskeCollection;
		
		[XmlIgnoreAttribute()]
		public IEnumerator ReservasjonOnskeEnum {
			get {
				// Reads the field directly rather than through a property, since this class has no
				// collection property.
				return CollectionHelper.GetEnumerator(__ReservasjonOnskeCollection, ref _reservasjonOnskeEnum);
			}
		}
	}
}
