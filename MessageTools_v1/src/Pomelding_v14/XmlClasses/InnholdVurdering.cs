/*
 * Binds the InnholdVurdering XML element: what the assessment concerns, repeated Stikkord
 * keywords, a from and to date, a healthcare personnel category and repeated Enkeltvurdering
 * entries. Both dates carry Specified flags that the public setters raise. XmlSerializer uses
 * those flags to decide whether each date is written. The two lists each have a cached enumerator
 * built through CollectionHelper. Only the keyword list also has an ArrayList-typed property.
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
	[XmlRootAttribute(ElementName="InnholdVurdering", IsNullable=false)]
	public class InnholdVurdering : IStikkordCollectionParent {
		
		private IEnumerator _stikkordEnum;
		
		/// <summary>
		/// Cached enumerator for the Enkeltvurdering list. It is passed by ref to CollectionHelper
		/// and can be overwritten through the EnkeltvurderingEnum setter.
		/// </summary>
		private IEnumerator _enkeltvurderingEnum;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="VurderingenGjelder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __VurderingenGjelder;
		
		/// <summary>
		/// Each keyword is serialized as a separate Stikkord element containing plain text.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(string), ElementName="Stikkord", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public StikkordCollection __StikkordCollection;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="FraDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __FraDato;
		
		/// <summary>
		/// Controls whether FraDato is written. The constructor's default date is not emitted while
		/// this is false.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __FraDatoSpecified;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="TilDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __TilDato;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlIgnoreAttribute()]
		public bool __TilDatoSpecified;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(CS), ElementName="KategoriHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __KategoriHelsepersonell;
		
		/// <summary>
		/// There is no ArrayList wrapper for this list, so callers add entries through this public
		/// field itself.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(Enkeltvurdering), ElementName="Enkeltvurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EnkeltvurderingCollection __EnkeltvurderingCollection;
		
		[XmlIgnoreAttribute()]
		public IEnumerator StikkordEnum {
			get {
				return CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum);
			}
			// Replaces the cached enumerator outright. Setting it to null lets CollectionHelper
			// produce a new one on the next read.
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
				// The field is assigned by CollectionHelper.Copy through the ref rather than here.
				CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection);
			}
		}
		
		[XmlIgnoreAttribute()]
		public IEnumerator EnkeltvurderingEnum {
			get {
				return CollectionHelper.GetEnumerator(__EnkeltvurderingCollection, ref _enkeltvurderingEnum);
			}
			// Overwrites the cached enumerator used by the EnkeltvurderingEnum getter.
			set {
				_enkeltvurderingEnum = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public string VurderingenGjelder {
			get {
				return __VurderingenGjelder;
			}
			set {
				__VurderingenGjelder = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public System.DateTime FraDato {
			get {
				return __FraDato;
			}
			// Also raises __FraDatoSpecified, so the date is included on the next serialization.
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
		/// Both dates default to the current local time. Their Specified flags stay false, so
		/// neither is written unless set through the properties.
		/// </summary>
		public InnholdVurdering() {
			this.__FraDato = System.DateTime.Now;
			this.__TilDato = System.DateTime.Now;
		}
	}
}
