/*
 * Binds the InfoMedisinskDiagnose XML element to a repeated MedisinskDiagnose element. The
 * serialized data lives in the public field. The XmlIgnore property and the enumerator reach that
 * field through CollectionHelper, so callers do not touch the raw field.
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
	[XmlRootAttribute(ElementName="InfoMedisinskDiagnose", IsNullable=false)]
	public class InfoMedisinskDiagnose : IMedisinskDiagnoseCollectionParent {
		
		/// <summary>
		/// Enumerator state handed by ref to CollectionHelper.GetEnumerator each time
		/// MedisinskDiagnoseEnum is read.
		/// </summary>
		private IEnumerator _medisinskDiagnoseEnum;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(MedisinskDiagnose), ElementName="MedisinskDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MedisinskDiagnoseCollection __MedisinskDiagnoseCollection;
		
		[XmlIgnoreAttribute()]
		public IEnumerator MedisinskDiagnoseEnum {
			get {
				return CollectionHelper.GetEnumerator(this.MedisinskDiagnoseCollection, ref _medisinskDiagnoseEnum);
			}
		}
		
		[XmlIgnoreAttribute()]
		public MedisinskDiagnoseCollection MedisinskDiagnoseCollection {
			get {
				return __MedisinskDiagnoseCollection;
			}
			set {
				// The value is not stored by plain assignment. CollectionHelper.Copy receives it
				// with a ref to the backing field and sets that field itself.
				CollectionHelper.Copy<MedisinskDiagnoseCollection>(value, ref __MedisinskDiagnoseCollection);
			}
		}
	}
}
