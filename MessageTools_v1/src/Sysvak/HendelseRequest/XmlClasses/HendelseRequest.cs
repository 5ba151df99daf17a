using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest.XmlClasses {
	///<summary>
	///<para>Warning! DO NOT CHANGE THIS FILE</para>
	///<para>Format: 3.0</para>
	///<para>Generated: 07.07.2011 15:01:7</para>
	///<para>Parameters: LanguageSyntax=CS, NameSpaceId=HendelseRequest, RootClass=HendelseRequest, AdjustForCrossVersionMerge=True, Sort=False, NullableTypes=False, EnumTruncated=False</para>
	///</summary>
	[Serializable()]
	[XmlRootAttribute(ElementName="HendelseRequest", IsNullable=false)]
	public class HendelseRequest : ConvertToTypeBase {
		#region ===== Properties =====

		/// <summary>
		/// <para>Corresponds to XML Element: 'Vaksinand' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(Vaksinand), ElementName="Vaksinand", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Vaksinand __Vaksinand; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Hendelse' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(Hendelse), ElementName="Hendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Hendelse __Hendelse; 

		#endregion ===== Properties =====

		#region ===== Constructors =====

		/// <summary>
		/// No wrapper properties exist here, so callers must assign __Vaksinand and __Hendelse
		/// directly; both stay null otherwise and, being required, would be missing from the
		/// output.
		/// </summary>
		public HendelseRequest() {
		}

		#endregion ===== Constructors =====
	}
}
