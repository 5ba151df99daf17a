using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses {
	///<summary>
	///<para>Warning! DO NOT CHANGE THIS FILE</para>
	///<para>Format: 3.0</para>
	///<para>Generated: 06.09.2011 10:18:19</para>
	///<para>Parameters: LanguageSyntax=CS, NameSpaceId=KodeverkRequest, RootClass=KodeverkRequest, AdjustForCrossVersionMerge=True, Sort=False, NullableTypes=False, EnumTruncated=False</para>
	///</summary>
	[Serializable()]
	[XmlRootAttribute(ElementName="KodeverkRequest", IsNullable=false)]
	public class KodeverkRequest : ConvertToTypeBase {
		/// <summary>
		/// Cached enumerator handed to CollectionHelper by reference so repeated reads of
		/// KodeverkTypeCollectionEnum can reuse state between calls.
		/// </summary>
		private IEnumerator _kodeverkTypeEnum;




		/// <summary>
		/// <para>Corresponds to XML Element: 'KodeverkType' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[XmlElementAttribute(typeof(KodeverkType), ElementName="KodeverkType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public KodeverkTypeCollection __KodeverkTypeCollection; 

		/// <summary>
		/// Ignored by the serializer; only __KodeverkTypeCollection is written, each item as a
		/// repeated KodeverkType element.
		/// </summary>
		[XmlIgnoreAttribute()]
		public IEnumerator KodeverkTypeCollectionEnum {
			// The field is passed by reference, so this getter may replace the cached enumerator;
			// the collection may be null if nothing was deserialized.
			get { return CollectionHelper.GetEnumerator(__KodeverkTypeCollection,ref _kodeverkTypeEnum); }
		}
		#region ===== Constructors =====

		public KodeverkRequest() {
		}

		#endregion ===== Constructors =====
	}
}
