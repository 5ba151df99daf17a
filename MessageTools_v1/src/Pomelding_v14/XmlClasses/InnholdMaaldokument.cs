/*
 * Binds the InnholdMaaldokument XML element: coded goal and expected degree of attainment, a
 * description, a healthcare personnel category, three dates and repeated Stikkord keywords. Each
 * date field has a Specified flag that XmlSerializer checks to decide whether the element is
 * written. The public date setters set that flag, while direct writes to the fields do not.
 * Keywords are held in a StikkordCollection serialized item by item as string elements and reached
 * through CollectionHelper. The UTC wrapper converts to and from the locally stored date on each
 * access.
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
	[XmlRootAttribute(ElementName="InnholdMaaldokument", IsNullable=false)]
	public class InnholdMaaldokument : IStikkordCollectionParent {
		
		private IEnumerator _stikkordEnum;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(CV), ElementName="MaalForventetResultat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __MaalForventetResultat;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(CV), ElementName="ForventetGradMaaloppnaaelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __ForventetGradMaaloppnaaelse;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="Beskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Beskrivelse;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(CS), ElementName="KategoriHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __KategoriHelsepersonell;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="ForventesOppnaadd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __ForventesOppnaadd;
		
		/// <summary>
		/// Gates the ForventesOppnaadd element: while false, the element is skipped on write no
		/// matter what the date holds. XmlSerializer sets it true on read when the element appears.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __ForventesOppnaaddSpecified;
		
		/// <summary>
		/// Serialized as xs:date, so any time of day is lost on the wire.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="FraDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __FraDato;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __FraDatoSpecified;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="TilDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __TilDato;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __TilDatoSpecified;
		
		/// <summary>
		/// Type string means each keyword is written as its own Stikkord element carrying plain
		/// text.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(string), ElementName="Stikkord", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public StikkordCollection __StikkordCollection;
		
		[XmlIgnoreAttribute()]
		public IEnumerator StikkordEnum {
			get {
				return CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum);
			}
			// Lets callers replace or reset the cached enumerator, for example to null, so the
			// next read of StikkordEnum starts from whatever CollectionHelper returns for a fresh
			// one.
			set {
				_stikkordEnum = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public ArrayList StikkordCollection {
			get {
				return __StikkordCollection;
			}
			set {
				// The field is set by CollectionHelper.Copy through the ref, not by direct
				// assignment.
				CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection);
			}
		}
		
		[XmlIgnoreAttribute()]
		public string Beskrivelse {
			get {
				return __Beskrivelse;
			}
			set {
				__Beskrivelse = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime ForventesOppnaadd {
			get {
				return __ForventesOppnaadd;
			}
			set {
				__ForventesOppnaadd = value;
				__ForventesOppnaaddSpecified = true;
			}
		}
		
		/// <summary>
		/// Returns the stored value converted with ToUniversalTime. A value of Unspecified kind is
		/// treated as local. For example, at UTC+1 a stored 10:00 reads back as 09:00 UTC.
		/// </summary>
		[XmlIgnoreAttribute()]
		public System.DateTime ForventesOppnaaddUtc {
			get {
				return __ForventesOppnaadd.ToUniversalTime();
			}
			// Stores the local equivalent and marks it specified. Because only the date is
			// serialized, 23:30 UTC given here at UTC+1 becomes 00:30 local and is written as the
			// next day.
			set {
				__ForventesOppnaadd = value.ToLocalTime();
				__ForventesOppnaaddSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime FraDato {
			get {
				return __FraDato;
			}
			set {
				__FraDato = value;
				__FraDatoSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime TilDato {
			get {
				return __TilDato;
			}
			set {
				__TilDato = value;
				__TilDatoSpecified = true;
			}
		}
		
		/// <summary>
		/// All three dates start at the current local time, but their Specified flags stay false. A
		/// freshly built object therefore writes none of these dates until a setter runs.
		/// </summary>
		public InnholdMaaldokument() {
			this.__ForventesOppnaadd = System.DateTime.Now;
			this.__FraDato = System.DateTime.Now;
			this.__TilDato = System.DateTime.Now;
		}
	}
}
